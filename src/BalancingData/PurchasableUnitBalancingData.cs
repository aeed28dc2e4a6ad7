/*
 * Holds a protobuf record that links a purchasable unit to product identifiers: a regular and a
 * discounted one, a second regular and discounted pair for the Play Store, and a special-offer
 * flag.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class PurchasableUnitBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public string ProductId { get; set; }

        [ProtoMember(3)]
        public string DiscountProductId { get; set; }

        [ProtoMember(4)]
        public bool IsSpecialOffer { get; set; }

        [ProtoMember(5)]
        public string PlayStoreProductId { get; set; }
        
        [ProtoMember(6)]
        public string PlayStoreDiscountProductId { get; set; }
    }
}
