/*
 * Empty reply contract that adds no fields to its base response type.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class InviteFriendResponseDto : BaseResponseDTO {
    }
}
