/*
 * Holds a protobuf record of PvP rewards: fixed gold and honor token amounts, plus one extra
 * reward given as an inventory subtype with an integer amount.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class PvpRewardBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public int GoldReward { get; set; }

        [ProtoMember(3)]
        public int HonorTokenReward { get; set; }

        [ProtoMember(4)]
        public KeyValuePair<InventorySubType, int> AdditionalReward { get; set; }
    }
}
