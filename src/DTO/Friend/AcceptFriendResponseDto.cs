/*
 * Empty protobuf reply to accepting friends, with no fields beyond its base type.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Friend
{
	[ProtoContract]
	public class AcceptFriendResponseDto : BaseResponseDTO {}
}
