/*
 * Returns a list of LeaderboardRankData entries plus two long values for the requesting character,
 * serialized with protobuf-net under tags 1 to 3.
 */
using System.Collections.Generic;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Leaderboard
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class LeaderboardTopRanksResponseDto : BaseResponseDTO
    {
        
        private List<LeaderboardRankData> ranksField;
        
        private long characterRankField;
        
        private long characterTrendField;
        
        /// <summary>
        /// protobuf-net writes nothing for an empty list, so a reply with no ranks reads back as
        /// null rather than as an empty list, and readers need to allow for null.
        /// </summary>
        [ProtoMember(1)]
        public List<LeaderboardRankData> Ranks
        {
            get
            {
                return this.ranksField;
            }
            set
            {
                this.ranksField = value;
            }
        }
        
        [ProtoMember(2)]
        public long CharacterRank
        {
            get
            {
                return this.characterRankField;
            }
            set
            {
                this.characterRankField = value;
            }
        }
        
        [ProtoMember(3)]
        public long CharacterTrend
        {
            get
            {
                return this.characterTrendField;
            }
            set
            {
                this.characterTrendField = value;
            }
        }
    }
}
