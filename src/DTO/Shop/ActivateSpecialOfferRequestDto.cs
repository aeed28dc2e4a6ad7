/*
 * A request listing special offer name ids for an account and a character, sent by protobuf-net
 * under tags 1 to 3.
 */
using System.Collections.Generic;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class ActivateSpecialOfferRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private List<string> specialOfferNameIdsField;
        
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
        /// Each id is a repeated string entry, and duplicates are kept as sent. An empty list is
        /// not written, so it arrives as null rather than as an empty list.
        /// </summary>
        [ProtoMember(3)]
        public List<string> SpecialOfferNameIds
        {
            get
            {
                return this.specialOfferNameIdsField;
            }
            set
            {
                this.specialOfferNameIdsField = value;
            }
        }
    }
}
