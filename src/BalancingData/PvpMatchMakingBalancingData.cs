/*
 * Holds a protobuf record that pairs a name with a single integer rank range.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class PvpMatchMakingBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public int RankRange { get; set; }
    }
}
