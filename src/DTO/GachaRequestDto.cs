/*
 * Request contract for a gacha draw naming account, character, gacha id, an integer amount and an
 * ad id string.
 */
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GachaRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public string GachaNameId { get; set; }
        [ProtoMember(4)]
        public int Amount { get; set; }
        [ProtoMember(5)]
        public string AdId { get; set; }
    }
}
