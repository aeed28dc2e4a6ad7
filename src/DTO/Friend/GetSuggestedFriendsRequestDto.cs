/*
 * Request contract for suggested friends, sending the account id and an integer combat power.
 */
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class GetSuggestedFriendsRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public int CombatPower { get; set; }
    }
}
