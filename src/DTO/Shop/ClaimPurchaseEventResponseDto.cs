/*
 * A reply returning the purchase event dictionary and inventory bytes. It uses the same
 * PurchaseEventData map as BuyShopOfferResponseDTO, but at tag 1 instead of tag 4, so the two
 * types cannot be read as each other.
 */
using System.Collections.Generic;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class ClaimPurchaseEventResponseDto : BaseResponseDTO
    {
        
        private Dictionary<string, PurchaseEventData> purchaseEventsField;
        
        private byte[] inventoryBlobField;
        
        [ProtoMember(1)]
        public Dictionary<string, PurchaseEventData> PurchaseEvents
        {
            get
            {
                return this.purchaseEventsField;
            }
            set
            {
                this.purchaseEventsField = value;
            }
        }
        
        [ProtoMember(2)]
        public byte[] InventoryBlob
        {
            get
            {
                return this.inventoryBlobField;
            }
            set
            {
                this.inventoryBlobField = value;
            }
        }
    }
}
