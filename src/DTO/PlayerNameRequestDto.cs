/*
 * A request pairing an account id with a player name string, under protobuf-net tags 1 and 2.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PlayerNameRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string playerNameField;
        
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
        
        /// <summary>
        /// This type enforces no length or content rules on the name; any such checks belong
        /// wherever the message is handled.
        /// </summary>
        [ProtoMember(2)]
        public string PlayerName
        {
            get
            {
                return this.playerNameField;
            }
            set
            {
                this.playerNameField = value;
            }
        }
    }
}
