/*
 * Request contract to forge from a blueprint item id, naming account, character and an integer
 * amount that this contract does not restrict.
 */
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionForgeRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public string BlueprintItemId { get; set; }
        [ProtoMember(4)]
        public int Amount { get; set; }
    }
}
