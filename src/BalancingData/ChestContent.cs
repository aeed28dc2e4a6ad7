/*
 * Holds a protobuf-serialized pair of a loot name and a float chance; this type does not check the
 * chance's range.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class ChestContent
    {
        [ProtoMember(1)]
        public string LootName { get; set; }

        [ProtoMember(2)]
        public float Chance { get; set; }
    }
}
