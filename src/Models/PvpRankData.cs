/*
 * Protobuf contract for one ranked character, using the same three fields and tags 1 to 3 as
 * PvpCharacterRankData. It adds equipped items keyed by inventory subtype, equipped spirits keyed
 * by spirit slot, level, combat power, win count, player name and a long trend value.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.Models
{
    [ProtoContract]
	public class PvpRankData
    {
        [ProtoMember(1)]
        public string AccountId {get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public long Rank { get; set; }
        [ProtoMember(4)]
        public Dictionary<InventorySubType, InventoryData> EquippedItems { get; set; }
        [ProtoMember(5)]
        public Dictionary<SpiritSlot, InventoryData> EquippedSpirits { get; set; }
        [ProtoMember(6)]
        public int Level { get; set; }
        [ProtoMember(7)]
        public int Combatpower { get; set; }        
        [ProtoMember(8)]
        public int PvpWins { get; set; }
        [ProtoMember(9)]
        public string Playername { get; set; }
        [ProtoMember(10)]
        public long Trend { get; set; }
    }
}
