/*
 * Describes a loot entry as a protobuf record with an inventory subtype, content name, level,
 * value, span, requirements, and a shop price that pairs a subtype with an amount. It can also
 * parse requirement text and copy itself.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class LootBalancingData : IBalancingData, IRequirementBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }
        
        [ProtoMember(2)]
        public InventorySubType InventorySubType { get; set; }
        
        [ProtoMember(3)]
        public string ContentName { get; set; }
        
        [ProtoMember(4)]
        public int LootLevel { get; set; }
        
        [ProtoMember(5)]
        public int Value { get; set; }

        [ProtoMember(6)]
        public float Span { get; set; }

        [ProtoMember(7)] 
        public List<Requirement> Requirement { get; set; }

        [ProtoMember(8)]
        public KeyValuePair<InventorySubType, float> ShopPrice { get; set; }

        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }

        public LootBalancingData GetDeepCopy()
        {
            // MemberwiseClone copies every property shallowly; strings, numbers and the ShopPrice
            // struct need no further work.
            LootBalancingData lootBalancingData = (LootBalancingData)MemberwiseClone();
            // Only the list is rebuilt. Adding or removing entries on the copy leaves the original
            // alone, but both lists still point at the same Requirement objects. A null list stays
            // null.
            if (Requirement != null) lootBalancingData.Requirement = new List<Requirement>(Requirement);
            return lootBalancingData;
        }
    }
}
