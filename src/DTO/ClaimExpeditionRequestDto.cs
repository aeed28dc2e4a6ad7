/*
 * Protobuf request claiming one character's expedition, keyed by account and character id.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class ClaimExpeditionRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }
	}
}
