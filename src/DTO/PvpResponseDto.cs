/*
 * A reply holding a list of PvpEnemyData under tag 1. An empty list is not written, so it reads
 * back as null rather than as an empty list.
 */
using System.Collections.Generic;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpResponseDto : BaseResponseDTO
    {
        
        private List<PvpEnemyData> enemiesField;
        
        [ProtoMember(1)]
        public List<PvpEnemyData> Enemies
        {
            get
            {
                return this.enemiesField;
            }
            set
            {
                this.enemiesField = value;
            }
        }
    }
}
