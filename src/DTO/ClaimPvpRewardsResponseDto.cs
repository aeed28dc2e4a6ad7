/*
 * Protobuf reply to a PvP reward claim, carrying character data and the inventory as raw bytes.
 */
using System;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class ClaimPvpRewardsResponseDto : BaseResponseDTO
	{
		[ProtoMember(1)]
		public CharacterData Character { get; set; }

		[ProtoMember(2)]
		public Byte[] InventoryBlob { get; set; }
	}
}
