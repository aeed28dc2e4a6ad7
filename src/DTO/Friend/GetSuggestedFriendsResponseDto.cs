/*
 * Reply contract holding the suggested friends as a list of friend bundles.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class GetSuggestedFriendsResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public List<FriendBundleData> SuggestedFriends { get; set; }
    }
}
