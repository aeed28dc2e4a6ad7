/*
 * Request contract sending the caller's account id with a list of Facebook ids to look up.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class FindFacebookFriendsRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public List<string> FacebookIds { get; set; }
    }
}
