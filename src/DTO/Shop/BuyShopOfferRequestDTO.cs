/*
 * A request to buy one shop offer, named by its id, for an account and a character. It also
 * carries extra string parameters grouped by FunctionTriggerType. All of it is serialized by
 * protobuf-net under tags 1 to 4.
 */
using System.Collections.Generic;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class BuyShopOfferRequestDTO : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string shopOfferNameIdField;
        
        private Dictionary<FunctionTriggerType, string[]> triggerParametersField;
        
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
        
        [ProtoMember(3)]
        public string ShopOfferNameId
        {
            get
            {
                return this.shopOfferNameIdField;
            }
            set
            {
                this.shopOfferNameIdField = value;
            }
        }
        
        /// <summary>
        /// protobuf-net writes the dictionary as repeated key/value entries, with the enum key at
        /// tag 1 and the string array at tag 2. An empty dictionary is not written, and any value
        /// array may itself be empty.
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<FunctionTriggerType, string[]> TriggerParameters
        {
            get
            {
                return this.triggerParametersField;
            }
            set
            {
                this.triggerParametersField = value;
            }
        }
    }
}
