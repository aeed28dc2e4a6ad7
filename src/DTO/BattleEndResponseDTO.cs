/*
 * Protobuf reply to a battle end, carrying character data and the inventory as an opaque byte
 * blob.
 */
using System;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class BattleEndResponseDTO : BaseResponseDTO
	{
		[ProtoMember(1)]
		public Byte[] InventoryBlob { get; set; }

		[ProtoMember(2)]
		public CharacterData Character { get; set; }
	}
}
