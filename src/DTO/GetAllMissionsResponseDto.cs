/*
 * Reply contract with a list of mission strings and two string-keyed maps, one of daily missions
 * and one of finished missions.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetAllMissionsResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public List<string> MissionList { get; set; }
        [ProtoMember(2)]
        public Dictionary<string, DailyMissionData> DailyMissions { get; set; }
        [ProtoMember(3)]
        public Dictionary<string, MissionData> FinishedMissions { get; set; }
    }
}
