/*
 * Holds one protobuf-serialized balancing record that links a NameId to a ShopOfferId string and
 * an InventorySubType value.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class AdIdBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }


        [ProtoMember(2)]
        public string ShopOfferId { get; set; }

        [ProtoMember(3)]
        public InventorySubType Gacha { get; set; }
    }
}
