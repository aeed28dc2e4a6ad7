/*
 * Request contract naming the giving account and a list of friend ids to give stamina to.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class GiveStaminaRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public List<string> Friends { get; set; }
    }
}
