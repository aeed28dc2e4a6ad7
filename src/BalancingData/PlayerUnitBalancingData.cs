/*
 * Protobuf-net record of one player unit's balancing values. Tags 1 to 19 hold combat stats whose
 * names and tags match MonsterUnitBalancingData, while tags 1000 to 1011 hold player-only data:
 * start loot, three character skill lists, an ultimate skill list, and starting values for health
 * regeneration, resilience, penetration, thorns and life on hit.
 */
namespace SAC.Shared.BalancingData
{
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    using ProtoBuf;

    [ProtoContract]
    public class PlayerUnitBalancingData : IUnitBalancingData, IBalancingData
    {
        /// <summary>
        /// Tags are the serialized identity of each property; renumbering any of 1 to 19 here
        /// without doing the same in MonsterUnitBalancingData would break the shared numbering of
        /// the two classes.
        /// </summary>
        [ProtoMember(1)]
        public string NameId { get; set; }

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

        [ProtoMember(1000)]
        public List<string> StartLoot { get; set; }

        /// <summary>
        /// Skills and loot are lists of string identifiers, so each slot can name zero or more
        /// entries; the names are not resolved here.
        /// </summary>
        [ProtoMember(1001)]
        public List<string> CharacterSkill1 { get; set; }

        [ProtoMember(1002)]
        public List<string> CharacterSkill2 { get; set; }

        [ProtoMember(1003)]
        public List<string> CharacterSkill3 { get; set; }

        [ProtoMember(1004)]
        public List<string> UltimateSkill { get; set; }

        [ProtoMember(1005)]
        public float HealthRegenerationStart { get; set; }

        [ProtoMember(1006)]
        public float ResilienceRatingStart { get; set; }

        [ProtoMember(1007)]
        public float PenetrationStart { get; set; }

        [ProtoMember(1008)]
        public float ThornsStart { get; set; }

        /// <summary>
        /// Thorns and ThornsChance, like LifeOnHit and LifeOnHitChance, have separate tags, so a
        /// value and its chance can be balanced independently.
        /// </summary>
        [ProtoMember(1009)]
        public float ThornsChanceStart { get; set; }

        [ProtoMember(1010)]
        public float LifeOnHitStart { get; set; }

        [ProtoMember(1011)]
        public float LifeOnHitChanceStart { get; set; }
    }
}
