/*
 * Describes a resource item as a protobuf record with sell value, rarity, fusion XP, icon name and
 * two inventory subtypes. It implements the same three balancing interfaces as equipment.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class ResourceBalancingData : IBalancingData, IFusionItemBalancingData, IItemBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public int SellValue { get; set; }

        [ProtoMember(3)]
        public int Rarity { get; set; }

        [ProtoMember(4)]
        public InventorySubType ResourceType { get; set; }

        [ProtoMember(5)]
        public int FusionXP { get; set; }

        [ProtoMember(6)]
        public string IconName { get; set; }

        [ProtoMember(7)]
        public string LocaIdent
        {
            // LocaIdent always mirrors NameId and its setter discards input, so tag 7 is written
            // as NameId and ignored on reading.
            get { return NameId; }
            set { }
        }

        [ProtoMember(8)]
        public InventorySubType EquipmentType { get; set; }
    }
}
