/*
 * A request carrying an account id, a character id and a PurchaseAnalyticsData object, serialized
 * by protobuf-net under tags 1 to 3.
 */
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class InAppPurchaseRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private PurchaseAnalyticsData purchaseAnalyticsField;
        
        [ProtoMember(1)]
        public string AccountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        
        [ProtoMember(2)]
        public string CharacterId
        {
            get
            {
                return this.characterIdField;
            }
            set
            {
                this.characterIdField = value;
            }
        }
        
        /// <summary>
        /// The nested object is written as a length-prefixed sub-message inside this one. A null
        /// value is left out of the stream and reads back as null, so handlers need to allow for a
        /// missing object.
        /// </summary>
        [ProtoMember(3)]
        public PurchaseAnalyticsData PurchaseAnalytics
        {
            get
            {
                return this.purchaseAnalyticsField;
            }
            set
            {
                this.purchaseAnalyticsField = value;
            }
        }
    }
}
