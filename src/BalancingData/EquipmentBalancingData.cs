/*
 * Describes one equipment item as a protobuf record: its rarity range, required level, skill
 * names, two stat tables keyed by name, the item it can evolve into, fusion XP, sell value and
 * tier, plus prefab and icon names. It implements three balancing interfaces, so any of them can
 * carry it.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
    public class EquipmentBalancingData : IBalancingData, IFusionItemBalancingData, IItemBalancingData
	{
		/// <summary>
		/// Tags 1 to 15 fix the wire layout; if one is renumbered, data serialized earlier no
		/// longer maps to that property.
		/// </summary>
		[ProtoMember(1)]
		public string NameId { get; set; }

		[ProtoMember(2)]
		public string LocaIdent { get; set; }

		[ProtoMember(3)]
		public int Rarity { get; set; }

		[ProtoMember(4)]
		public int MaxRarity { get; set; }

		[ProtoMember(5)]
		public int RequiredLevel { get; set; }

        [ProtoMember(6)]
		public List<string> WeaponSkill { get; set; }

		[ProtoMember(7)]
		public Dictionary<string, float>  PrimaryStats { get; set; }

		[ProtoMember(8)]
		public Dictionary<string, float>  AdditionalStats { get; set; }

		[ProtoMember(9)]
		public string EvolveInto { get; set; }

		[ProtoMember(10)]
		public int FusionXP { get; set; }

		[ProtoMember(11)]
		public InventorySubType EquipmentType { get; set; }

		[ProtoMember(12)]
		public string PrefabName { get; set; }
        
		[ProtoMember(13)]
		public string IconName { get; set; }

		[ProtoMember(14)]
		public int SellValue { get; set; }

		[ProtoMember(15)]
		public int Tier { get; set; }
    }
}
