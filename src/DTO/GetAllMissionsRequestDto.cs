/*
 * Request contract naming the account and character whose missions are requested.
 */
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetAllMissionsRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
    }
}
