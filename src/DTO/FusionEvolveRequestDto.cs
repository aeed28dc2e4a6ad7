/*
 * Request contract identifying the account, the character and the single item to evolve, each as a
 * string id.
 */
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionEvolveRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public string ItemToEvolve { get; set; }
    }
}
