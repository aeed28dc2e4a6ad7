/*
 * Protobuf reply to an expedition claim, returning character data and the inventory as a byte
 * blob.
 */
using System;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class ClaimExpeditionResponseDto : BaseResponseDTO
	{
		[ProtoMember(1)]
		public CharacterData Character { get; set; }

		[ProtoMember(2)]
		public Byte[] InventoryBlob { get; set; }
	}
}
