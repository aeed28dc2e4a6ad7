/*
 * Reports finished missions for an account and a character as a protobuf-net message. Each entry
 * pairs a string key with a MissionResult, under tags 1 to 3.
 */
using System.Collections.Generic;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class MissionFinishedRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private List<KeyValuePair<string, MissionResult>> finishedMissionsField;
        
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
        /// protobuf-net encodes each KeyValuePair as a sub-message, with the key at tag 1 and the
        /// value at tag 2. Unlike a dictionary, this list may hold the same key twice. An empty
        /// list is not written and reads back as null.
        /// </summary>
        [ProtoMember(3)]
        public List<KeyValuePair<string, MissionResult>> FinishedMissions
        {
            get
            {
                return this.finishedMissionsField;
            }
            set
            {
                this.finishedMissionsField = value;
            }
        }
    }
}
