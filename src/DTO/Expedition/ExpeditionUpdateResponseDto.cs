/*
 * Protobuf reply to an expedition update, returning the character's data.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Expedition
{
	[ProtoContract]
	public class ExpeditionUpdateResponseDto : BaseResponseDTO
	{
		[ProtoMember(1)]
		public CharacterData CharacterData { get; set; }
	}
}
