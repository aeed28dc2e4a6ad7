/*
 * Protobuf-net record of one monster unit's balancing values: the combat stats it has in common
 * with PlayerUnitBalancingData, plus monster-only lane, spawn, mesh, skill, boss, scale, range and
 * passive attribute data. Tags 1 to 19 match the same-named properties of PlayerUnitBalancingData,
 * the monster-specific fields start at tag 1000, and the localization and icon fields use tags 20
 * and 21.
 */
namespace SAC.Shared.BalancingData
{
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    using ProtoBuf;
    using SAC.Shared.Enums;

    [ProtoContract]
    public class MonsterUnitBalancingData : IUnitBalancingData, IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        /// <summary>
        /// Declared out of tag order; protobuf-net matches fields by tag number, not by position in
        /// the class, so these two properties can be moved freely but their numbers cannot change.
        /// </summary>
        [ProtoMember(20)]
        public string LocaId { get; set; }

        [ProtoMember(21)]
        public string IconName { get; set; }

        [ProtoMember(2)]
        public bool PreferRangedCombat { get; set; }

        [ProtoMember(3)]
        public string BaseRangeAttack { get; set; }

        [ProtoMember(4)]
        public float RangeBaseAttackDuration { get; set; }

        [ProtoMember(5)]
        public string BaseMeleeAttack { get; set; }

        [ProtoMember(6)]
        public float MeleeBaseAttackDuration { get; set; }

        [ProtoMember(7)]
        public float AttackPowerStart { get; set; }

        [ProtoMember(8)]
        public float AttackPowerLevelUp { get; set; }

        [ProtoMember(9)]
        public float PhysicalDamagePerCentStart { get; set; }

        [ProtoMember(10)]
        public float MagicalDamagePerCentStart { get; set; }

        [ProtoMember(11)]
        public float HealthStart { get; set; }

        [ProtoMember(12)]
        public float HealthLevelUp { get; set; }

        [ProtoMember(13)]
        public float ArmorStart { get; set; }

        [ProtoMember(14)]
        public float ArmorLevelUp { get; set; }

        [ProtoMember(15)]
        public float MagicResistStart { get; set; }

        [ProtoMember(16)]
        public float MagicResistLevelUp { get; set; }

        [ProtoMember(17)]
        public float CriticalChanceStart { get; set; }

        [ProtoMember(18)]
        public float CritDamageStart { get; set; }

        [ProtoMember(19)]
        public float EvasionChanceStart { get; set; }

        /// <summary>
        /// Tags from 1000 name different fields here than in PlayerUnitBalancingData, so only tags
        /// 1 to 19 carry the same meaning across the two unit types.
        /// </summary>
        [ProtoMember(1000)]
        public int LaneWidth { get; set; }

        [ProtoMember(1001)]
        public int LaneLength { get; set; }

        [ProtoMember(1002)]
        public int SpawnStrength { get; set; }

        [ProtoMember(1003)]
        public string UnitMesh { get; set; }

        [ProtoMember(1004)]
        public List<string> MonsterSkill { get; set; }

        [ProtoMember(1005)]
        public bool Boss { get; set; }

        [ProtoMember(1006)]
        public float SizeScale { get; set; }

        [ProtoMember(1007)]
        public float RangeAttackRange { get; set; }

        [ProtoMember(1008)]
        public List<PassiveAttribute> PassiveAttribute { get; set; }
    }
}
