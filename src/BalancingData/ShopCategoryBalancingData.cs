/*
 * Protobuf-serializable balancing record for a shop category: its display slot and slot count,
 * category type, restock time and restock prices, requirements, and asset and localization ids.
 * The ProtoMember tag numbers define the wire format, so existing tags must stay unchanged.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Enums;
using ProtoBuf;
using Chimera.Library.Components.DotNet;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class ShopCategoryBalancingData : IBalancingData
  {     
     [ProtoMember(1)]
    public string NameId { get; set; }
     [ProtoMember(2)]
    public int DisplaySlot { get; set; }
     [ProtoMember(3)]
    public int NumberOfSlots { get; set; }
     [ProtoMember(4)]
    public ShopCategoryType ShopCategoryType { get; set; }
     [ProtoMember(5)]
    public int RestockTime { get; set; }
     /// <summary>
     /// Each price pairs an InventorySubType with a float amount.
     /// </summary>
     [ProtoMember(6)]
    public KeyValuePair<InventorySubType, float> RestockPrice { get; set; }
     [ProtoMember(7)]
    public KeyValuePair<InventorySubType, float> RestockPriceIncrease { get; set; }     
     [ProtoMember(8)]
    public List<Requirement> Requirement { get; set; }
     [ProtoMember(9)]
    public string AssetId { get; set; } 
     [ProtoMember(10)]
    public string LocaId { get; set; }
     [ProtoMember(11)]
    public string DescriptionLocaId { get; set; }
     [ProtoMember(12)]
    public string DefaultAnnouncerLocaId { get; set; }
     [ProtoMember(13)]
    public string SaleAnnouncerLocaId { get; set; }  
    
      /// <summary>
      /// Forwards to the shared RequirementHelper parser and returns its list. The result is not
      /// assigned to the Requirement property.
      /// </summary>
      public List<Requirement> DeserializeRequirementFromString(string serialized)
      {
        return RequirementHelper.DeserializeRequirementFromString(serialized);
      }
  }
}
