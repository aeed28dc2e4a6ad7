/*
 * Names a set of message ids for an account and a character, sent as a protobuf-net message under
 * tags 1 to 3.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class OpenMessagesRequestDTO : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string[] messagesIdField;
        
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
        /// protobuf-net writes each id as a repeated entry. A null array and an empty array both
        /// produce no entries, so the receiver cannot tell them apart.
        /// </summary>
        [ProtoMember(3)]
        public string[] MessagesId
        {
            get
            {
                return this.messagesIdField;
            }
            set
            {
                this.messagesIdField = value;
            }
        }
    }
}
