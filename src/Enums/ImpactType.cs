/*
 * Kinds of skill impact, numbered 0 to 17 in declaration order. none is 0, and
 * RemoveAllBuffsAndDebuffs, the only Pascal-case member, is last at 17.
 */
namespace SAC.Shared.Enums
{
    public enum ImpactType
    {
        none,
        damage,
        damagePlusBonusVSShatterArmor,
        damagePlusBonusVSPoisoned,
        damagePlusBonusWithBless,
        damagePlusCritVSLowHealth,
        buff,
        health,
        debuff,
        removeDebuffs,
        cancelAllSkills,
        concetration,
        terrainEffect,
        fillUlitmate,
        revive,
        summonGremlin,
        summonAshen,
        RemoveAllBuffsAndDebuffs
    }
}
