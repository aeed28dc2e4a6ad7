/*
 * A reply after a shop purchase, serialized by protobuf-net under tags 1 to 4. It carries
 * inventory bytes, a CharacterData object, a PlayerVipData object and a string-keyed dictionary of
 * PurchaseEventData.
 */
using System.Collections.Generic;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class BuyShopOfferResponseDTO : BaseResponseDTO
    {
        
        private byte[] inventoryBlobField;
        
        private CharacterData characterField;
        
        /// <summary>
        /// Unlike the other fields, this one has no Field suffix. The serializer uses the
        /// ProtoMember tag on the property, so a field name has no effect on the wire.
        /// </summary>
        private PlayerVipData vipData;
        
        private Dictionary<string, PurchaseEventData> purchaseEvents;
        
        [ProtoMember(1)]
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
        
        [ProtoMember(2)]
        public CharacterData Character
        {
            get
            {
                return this.characterField;
            }
            set
            {
                this.characterField = value;
            }
        }
        
        [ProtoMember(3)]
        public PlayerVipData VipData
        {
            get
            {
                return this.vipData;
            }
            set
            {
                this.vipData = value;
            }
        }
        
        /// <summary>
        /// Written as repeated key/value entries keyed by string. An empty dictionary is not
        /// written and reads back as null.
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<string, PurchaseEventData> PurchaseEvents
        {
            get
            {
                return this.purchaseEvents;
            }
            set
            {
                this.purchaseEvents = value;
            }
        }
    }
}
