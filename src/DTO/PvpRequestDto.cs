/*
 * A request with only an account id and a character id, under protobuf-net tags 1 and 2. Null
 * strings are left out of the stream and read back as null.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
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
    }
}
