/*
 * Reply contract holding friend bundles in a dictionary keyed by string for the Facebook lookup.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class FindFacebookFriendsResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public Dictionary<string, FriendBundleData> FacebookFriends { get; set; }
    }
}
