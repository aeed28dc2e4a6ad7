/*
 * Reply contract holding the PvP rank entries as a list of PvpCharacterRankData.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetPvpRanksResponseDto : BaseResponseDTO
    {
        [ProtoMember(1)]
        public List<PvpCharacterRankData> Ranks { get; set; }
    }
}
