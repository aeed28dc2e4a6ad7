/*
 * Protobuf reply carrying the current expedition data after a start request.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Expedition
{
	[ProtoContract]
	public class ExpeditionStartResponseDto : BaseResponseDTO
	{
		[ProtoMember(1)]
		public ExpeditionData CurrentExpedition { get; set; }
	}
}
