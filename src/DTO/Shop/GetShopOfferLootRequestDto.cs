/*
 * A request carrying an account id, a character id and a restock shop category id string, under
 * protobuf-net tags 1 to 3.
 */
namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class GetShopOfferLootRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string restockShopCategoryIdField;
        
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
        /// Sent as a plain string. This type does not check it against any known category, and a
        /// null value is simply left out of the stream.
        /// </summary>
        [ProtoMember(3)]
        public string RestockShopCategoryId
        {
            get
            {
                return this.restockShopCategoryIdField;
            }
            set
            {
                this.restockShopCategoryIdField = value;
            }
        }
    }
}
