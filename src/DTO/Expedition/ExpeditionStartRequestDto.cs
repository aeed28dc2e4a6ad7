/*
 * Protobuf request sending one character of an account on the expedition named by its id.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO.Expedition
{
	[ProtoContract]
	public class ExpeditionStartRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }

		[ProtoMember(3)]
		public String ExpeditionNameId { get; set; }
	}
}
