/*
 * Holds one protobuf-serialized chapter record linking a NameId to a LocaId string and an integer
 * MaptileId.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class ChapterBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public string LocaId { get; set; }

        [ProtoMember(3)]
        public int MaptileId { get; set; }
    }
}
