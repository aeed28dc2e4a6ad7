/*
 * Reply contract with the friend list plus an integer count of referral codes used, serialized
 * with protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class GetFriendsResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public List<FriendBundleData> Friends { get; set; }
        [ProtoMember(2)]
        public int NumberOfFriendReferalCodesUsed { get; set; }
    }
}
