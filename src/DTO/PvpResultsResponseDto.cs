/*
 * A reply holding a list of PvpResultData under tag 1. A reply with no results reads back as null
 * rather than as an empty list.
 */
using System.Collections.Generic;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpResultsResponseDto : BaseResponseDTO
    {
        
        private List<PvpResultData> pvpResultsField;
        
        [ProtoMember(1)]
        public List<PvpResultData> PvpResults
        {
            get
            {
                return this.pvpResultsField;
            }
            set
            {
                this.pvpResultsField = value;
            }
        }
    }
}
