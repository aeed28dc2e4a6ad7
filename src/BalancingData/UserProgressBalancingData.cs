/*
 * Holds one progress step as a protobuf-net contract. It keeps parallel groups of XP, unlocked
 * features, chest rewards and currency rewards, one group for the character and one for the
 * champion.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;


namespace  SAC.Shared.BalancingData
{
    [ProtoContract]
    public class UserProgressBalancingData: IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }
        
        /// <summary>
        /// Tags 2 to 5 hold the character values and tags 6 to 9 hold the champion values.
        /// ChampionXP sits at tag 9, apart from CharacterXP at tag 2.
        /// </summary>
        [ProtoMember(2)]
        public int CharacterXP { get; set; }
        
        [ProtoMember(3)]
        public List<FeatureType> UnlockedFeatures { get; set; }
        
        [ProtoMember(4)]
        public List<string> ChestRewards { get; set; }
        
        [ProtoMember(5)]
        public Dictionary<InventorySubType, int> CurrencyRewards { get; set; }
        
        [ProtoMember(6)]
        public List<FeatureType> UnlockedChampionFeatures { get; set; }
        
        [ProtoMember(7)]
        public List<string> ChampionChestRewards { get; set; }
        
        [ProtoMember(8)]
        public Dictionary<InventorySubType, int> ChampionCurrencyRewards { get; set; }
        
        [ProtoMember(9)]
        public int ChampionXP { get; set; }
    }
}
