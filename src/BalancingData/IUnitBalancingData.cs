/*
 * Declares a unit's combat balancing values on top of IBalancingData: whether ranged combat is
 * preferred, the names and durations of its ranged and melee base attacks, and its starting stats.
 * Attack power, health, armor and magic resist each have a LevelUp counterpart. The damage
 * percents, critical chance, crit damage and evasion have start values only.
 */
using Chimera.Library.Components.Interfaces;

namespace SAC.Shared.BalancingData
{
    public interface IUnitBalancingData : IBalancingData
    {
        bool PreferRangedCombat { get; set; }

        string BaseRangeAttack { get; set; }

        float RangeBaseAttackDuration { get; set; }

        string BaseMeleeAttack { get; set; }

        float MeleeBaseAttackDuration { get; set; }

        float AttackPowerStart { get; set; }

        float AttackPowerLevelUp { get; set; }

        float PhysicalDamagePerCentStart { get; set; }

        float MagicalDamagePerCentStart { get; set; }

        float HealthStart { get; set; }

        float HealthLevelUp { get; set; }

        float ArmorStart { get; set; }

        float ArmorLevelUp { get; set; }

        float MagicResistStart { get; set; }

        float MagicResistLevelUp { get; set; }

        float CriticalChanceStart { get; set; }

        float CritDamageStart { get; set; }

        float EvasionChanceStart { get; set; }
    }
}
