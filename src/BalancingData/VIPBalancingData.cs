/*
 * Holds the values for one VIP entry as a protobuf-net contract. It has eighteen tagged properties
 * of floats, ints, a bool, a list and a dictionary, all serialized by tag number.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData 
{
    [ProtoContract]
    public class VIPBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public float SCperCentIncrease { get; set; }
        
        [ProtoMember(3)]
        public float XPperCentIncrease { get; set; }

        [ProtoMember(4)]
        public int FreeAutoLootPerDay { get; set; }

        [ProtoMember(5)]
        public int RefreshFriendCharacter { get; set; }

        [ProtoMember(6)]
        public int StaminaRefill { get; set; }

        /// <summary>
        /// A list with no entries writes nothing, so after deserialization this property can be
        /// null rather than empty.
        /// </summary>
        [ProtoMember(7)]
        public List<int> DailyChainBonus { get; set; }

        [ProtoMember(8)]
        public float BonusScForHcPaidBundle { get; set; }

        [ProtoMember(9)]
        public int InventoryUnlocks { get; set; }

        [ProtoMember(10)]
        public int SkillPointRefresh { get; set; }

        [ProtoMember(11)]
        public float BonusHCForAnyPayment { get; set; }

        /// <summary>
        /// False is the default, so this property reads back as false whether or not it was
        /// written.
        /// </summary>
        [ProtoMember(12)]
        public bool MultiBlitz { get; set; }

        /// <summary>
        /// Keys are plain strings, so lookups need exact, case-sensitive matches with whatever
        /// names callers pass.
        /// </summary>
        [ProtoMember(13)]
        public Dictionary<string, int> DailyPayOutFreeConsumables { get; set; }

        [ProtoMember(14)]
        public int RefreshLimitedTriesVeteran { get; set; }

        [ProtoMember(15)]
        public int RefreshLimitedTriesElite { get; set; }

        [ProtoMember(16)]
        public int DiamondsPurchased { get; set; }

        [ProtoMember(17)] 
        public int FeatureReset { get; set; }

        [ProtoMember(18)]
        public int AdditionalTrialTries { get; set; }
    }
}
