/*
 * Describes one upgrade-cost entry as a protobuf-net contract. It holds a NameId plus sixteen
 * dictionaries, one for each named skill or Spirit category, and each maps an InventorySubType to
 * an int amount. Every property is tagged, so the whole object round-trips through serialization.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class UpgradeCostBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        /// <summary>
        /// Each dictionary is written as repeated key-value pairs, and an empty or null dictionary
        /// writes nothing. After reading back, the property can therefore be null, so lookups need
        /// a null check.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<InventorySubType, int> UltimateSkill { get; set; }

        [ProtoMember(3)]
        public Dictionary<InventorySubType, int> ActiveSkills { get; set; }

        [ProtoMember(4)]
        public Dictionary<InventorySubType, int> PassiveSkills { get; set; }

        [ProtoMember(5)]
        public Dictionary<InventorySubType, int> ChampionSkills { get; set; }

        [ProtoMember(6)]
        public Dictionary<InventorySubType, int> SpiritResilience { get; set; }

        [ProtoMember(7)]
        public Dictionary<InventorySubType, int> SpiritUltimate { get; set; }

        [ProtoMember(8)]
        public Dictionary<InventorySubType, int> SpiritMagicResist { get; set; }

        [ProtoMember(9)]
        public Dictionary<InventorySubType, int> SpiritSkillDamage { get; set; }

        [ProtoMember(10)]
        public Dictionary<InventorySubType, int> SpiritCritChance { get; set; }

        [ProtoMember(11)]
        public Dictionary<InventorySubType, int> SpiritReducedCooldown { get; set; }

        [ProtoMember(12)]
        public Dictionary<InventorySubType, int> SpiritArmorRating { get; set; }

        /// <summary>
        /// Property names stand as written, including this mixed-case one. Renaming a property does
        /// not change the wire format, because only the tag number is written.
        /// </summary>
        [ProtoMember(13)]
        public Dictionary<InventorySubType, int> SpiritDRfromPlayers { get; set; }

        [ProtoMember(14)]
        public Dictionary<InventorySubType, int> SpiritEvade { get; set; }

        [ProtoMember(15)]
        public Dictionary<InventorySubType, int> SpiritLifePerKill { get; set; }

        [ProtoMember(16)]
        public Dictionary<InventorySubType, int> SpiritPenetration { get; set; }

        [ProtoMember(17)]
        public Dictionary<InventorySubType, int> SpiritThorns { get; set; }
    }
}
