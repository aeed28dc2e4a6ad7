/*
 * Request contract naming the account, character and item to enhance, plus a list of string ids
 * for the fusion items.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionEnhanceRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public string ItemToEnhance { get; set; }
        [ProtoMember(4)]
        public List<string> FusionItems { get; set; }
    }
}
