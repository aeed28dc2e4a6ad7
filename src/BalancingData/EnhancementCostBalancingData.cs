/*
 * Holds a protobuf-serializable record of enhancement numbers for five tiers, each tier pairing a
 * fusion XP amount with a cost.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class EnhancementCostBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        /// <summary>
        /// Tier n keeps its XP under tag 2n and its cost under 2n+1, so tier 3 uses tags 6 and 7.
        /// </summary>
        [ProtoMember(2)]
        public int Tier1FusionXP { get; set; }

        [ProtoMember(3)]
        public int Tier1Cost { get; set; }

        [ProtoMember(4)]
        public int Tier2FusionXP { get; set; }

        [ProtoMember(5)]
        public int Tier2Cost { get; set; }

        [ProtoMember(6)]
        public int Tier3FusionXP { get; set; }

        [ProtoMember(7)]
        public int Tier3Cost { get; set; }

        [ProtoMember(8)]
        public int Tier4FusionXP { get; set; }

        [ProtoMember(9)]
        public int Tier4Cost { get; set; }

        [ProtoMember(10)]
        public int Tier5FusionXP { get; set; }

        [ProtoMember(11)]
        public int Tier5Cost { get; set; }
    }
}
