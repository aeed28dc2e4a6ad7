/*
 * Request contract naming the sending account and the list of friend ids to send resources to.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class SendResourcesRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public List<string> FriendIds { get; set; }
    }
}
