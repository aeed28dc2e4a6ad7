/*
 * Battle start reply carrying the stage loot inventory as raw bytes.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class BattleStartResponseDTO : BaseResponseDTO
	{
		[ProtoMember(1)]
		public Byte[] StageLootInventoryBlob { get; set; }
	}
}
