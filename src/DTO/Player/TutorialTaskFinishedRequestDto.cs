/*
 * Sends an account id and a finished tutorial task string as a protobuf-net request, under tags 1
 * and 2.
 */
namespace SAC.Shared.DTO.Player
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class TutorialTaskFinishedRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string finishedTutorialTaskField;
        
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
        /// A plain string with no format check here. A null value is left out of the stream and
        /// reads back as null.
        /// </summary>
        [ProtoMember(2)]
        public string FinishedTutorialTask
        {
            get
            {
                return this.finishedTutorialTaskField;
            }
            set
            {
                this.finishedTutorialTaskField = value;
            }
        }
    }
}
