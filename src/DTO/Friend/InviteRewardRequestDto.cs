/*
 * Request contract pairing an account id with a referral code and a Facebook-friend flag, tagged 1
 * to 3.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class InviteRewardRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string ReferralCode { get; set; }
        [ProtoMember(3)]
        public bool IsFacebookFriend { get; set; }
    }
}
