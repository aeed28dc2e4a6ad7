/*
 * Protobuf request fetching messages for one character, keyed by account and character id.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class FetchMessagesRequestDTO : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }
	}
}
