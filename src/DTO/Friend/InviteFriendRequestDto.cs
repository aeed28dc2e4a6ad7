/*
 * Request contract for inviting one friend by id from a given account.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class InviteFriendRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string FriendId { get; set; }
        /// <summary>
        /// The three platform flags are independent booleans, so nothing here keeps more than one
        /// from being true.
        /// </summary>
        [ProtoMember(3)]
        public bool IsFacebookFriend { get; set; }
        [ProtoMember(4)]
        public bool IsGamecenterFriend { get; set; }
        [ProtoMember(5)]
        public bool IsGooglePlayFriend { get; set; }
    }
}
