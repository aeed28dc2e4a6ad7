/*
 * Protobuf reply listing the fetched messages; an empty list sends no entries.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class FetchMessagesResponseDTO : BaseResponseDTO
	{
		[ProtoMember(1)]
		public List<MessageData> Messages { get; set; }
	}
}
