/*
 * A request naming one purchase event by its id for an account and a character, under protobuf-net
 * tags 1 to 3.
 */
namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class ClaimPurchaseEventRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string purchaseEventNameIdField;
        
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
        /// Holds a single id per request, so claiming several events takes one message for each.
        /// </summary>
        [ProtoMember(3)]
        public string PurchaseEventNameId
        {
            get
            {
                return this.purchaseEventNameIdField;
            }
            set
            {
                this.purchaseEventNameIdField = value;
            }
        }
    }
}
