/*
 * Request contract that asks for one account's friend list by id.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class GetFriendsRequestDto : BaseRequestDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
    }
}
