/*
 * Holds one protobuf-serialized invite reward record: a NameId and a single reward pairing an
 * InventorySubType with an integer.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class FriendInviteRewardBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public KeyValuePair<InventorySubType, int> Reward { get; set; }
    }
}
