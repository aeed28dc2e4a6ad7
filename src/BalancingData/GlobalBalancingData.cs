/*
 * Protobuf-net record for one named global setting, keyed by NameId, carrying a text value and a
 * float value.
 */
namespace SAC.Shared.BalancingData
{
    using Chimera.Library.Components.Interfaces;
    using ProtoBuf;

    [ProtoContract]
    public class GlobalBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public string StringValue { get; set; }

        [ProtoMember(3)]
        public float NumberValue { get; set; }
    }
}
