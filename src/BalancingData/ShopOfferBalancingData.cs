/*
 * Protobuf-serializable balancing record for a shop offer: level range, content, chests, triggers,
 * requirement lists, sorting and slot data, regular and discount prices, discount timing, and a
 * timed payout entry. The requirement-parsing methods only forward strings to the shared
 * RequirementHelper parser.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Enums;
using ProtoBuf;
using Chimera.Library.Components.DotNet;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class ShopOfferBalancingData : IBalancingData, IRequirementBalancingData
  {
     [ProtoMember(1)]
    public string NameId { get; set; }
     [ProtoMember(2)]
    public int MinLevelRange { get; set; }
     [ProtoMember(3)]
    public int MaxLevelRange { get; set; }   
     [ProtoMember(4)]
    public string LocaId { get; set; }  
     [ProtoMember(5)]
    public string CurrencyOfferContent { get; set; }
     [ProtoMember(6)]
    public Dictionary<string, int> OfferChests { get; set; }   
     /// <summary>
     /// The tag numbers do not follow declaration order (23 here, 24 on RestockPriceFactor).
     /// Serialization depends only on the tags, so they must not be renumbered to match the order
     /// of the fields.
     /// </summary>
     [ProtoMember(23)]
    public List<FunctionTriggerType> FunctionTriggers { get; set; }   
     [ProtoMember(7)]
    public List<Requirement> Requirement { get; set; }
     [ProtoMember(8)]
    public List<Requirement> DisplayRequirements { get; set; }
     [ProtoMember(9)]
    public int SortPriority { get; set; }
     [ProtoMember(10)]
    public int SlotId { get; set; }
     [ProtoMember(11)]
    public string CategoryId { get; set; }
     [ProtoMember(12)]
    public string AssetIconId { get; set; }
     [ProtoMember(13)]
    public bool ManagedExternal { get; set; }
     [ProtoMember(14)]
    public KeyValuePair<InventorySubType, float> Price { get; set; }
     [ProtoMember(15)]
    public float AmountPriceFactor { get; set; }    
     [ProtoMember(16)]
    public KeyValuePair<InventorySubType, float> DiscountPrice { get; set; }
     [ProtoMember(17)]
    public List<Requirement> DiscountRequirements { get; set; }
     [ProtoMember(18)]
    public float DiscountPercentagePrice { get; set; }
     [ProtoMember(19)]
    public float DiscountCooldown { get; set; }
     /// <summary>
     /// Stored as raw long values; this class does not set their unit or how they are read.
     /// </summary>
     [ProtoMember(20)]
    public long DiscountStartDateTime { get; set; }
     [ProtoMember(21)]
    public long DiscountEndDateTime { get; set; }   
     [ProtoMember(22)]
    public KeyValuePair<string,int> TimedPayoutMission { get; set; }
     [ProtoMember(24)]
    public float RestockPriceFactor { get; set; }

      /// <summary>
      /// All three parse methods call the same parser with the same argument and return its list.
      /// None of them assigns the result to a property, so the caller stores it.
      /// </summary>
      public List<Requirement> DeserializeRequirementFromString(string serialized)
      {
        return RequirementHelper.DeserializeRequirementFromString(serialized);
      }
      public List<Requirement> DeserializeDisplayRequirementsFromString(string serialized)
      {
        return RequirementHelper.DeserializeRequirementFromString(serialized);
      }
      public List<Requirement> DeserializeDiscountRequirementsFromString(string serialized)
      {
        return RequirementHelper.DeserializeRequirementFromString(serialized);
      }            
  }
}
