/*
 * Protobuf request setting one character's equipment: item, skill and spirit ids, each keyed by
 * its item subtype or slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class EquipCharacterRequestDTO : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }

		/// <summary>
		/// Enum keys go on the wire as their integer values, so reordering enum members changes
		/// what peers read.
		/// </summary>
		[ProtoMember(3)]
		public Dictionary<InventorySubType, String> EquippedItems { get; set; }

		[ProtoMember(4)]
		public Dictionary<SkillSlot, String> EquippedSkills { get; set; }

		[ProtoMember(5)]
		public Dictionary<SpiritSlot, String> EquippedSpirits { get; set; }
	}
}
