/*
 * Protobuf request reporting a named milestone for one character, with a product id, a quantity
 * and signature data passed as a string.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO.Character
{
	[ProtoContract]
	public class UpsightMilestoneRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }

		[ProtoMember(3)]
		public String MilestoneName { get; set; }

		[ProtoMember(4)]
		public String ProductId { get; set; }

		[ProtoMember(5)]
		public Int32 Quantity { get; set; }

		[ProtoMember(6)]
		public String SignatureData { get; set; }
	}
}
