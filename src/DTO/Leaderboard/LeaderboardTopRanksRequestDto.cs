/*
 * Carries an account id, a character id and a leaderboard type as a protobuf-net message. Tags 1
 * to 3 fix where each value sits on the wire, so renumbering them breaks exchange with peers built
 * from the old contract.
 */
using SAC.Shared.Enums;

namespace SAC.Shared.DTO.Leaderboard
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class LeaderboardTopRanksRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private LeaderboardType leaderboardTypeField;
        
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
        /// An enum member whose value is zero is left out of the stream by default and reads back
        /// as zero, so a zero value and an unset value cannot be told apart.
        /// </summary>
        [ProtoMember(3)]
        public LeaderboardType LeaderboardType
        {
            get
            {
                return this.leaderboardTypeField;
            }
            set
            {
                this.leaderboardTypeField = value;
            }
        }
    }
}
