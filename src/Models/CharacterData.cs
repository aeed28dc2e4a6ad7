/*
 * Holds the persistent state of one character as a protobuf-net contract: identity, equipped
 * items, skills and spirits by slot, levels, progress idents, timers, unlocked features, missions,
 * ranks, counters, creation time and owning account. Every property simply gets and sets its
 * backing field with no validation, so null collections and negative numbers pass through
 * unchanged. The ProtoMember numbers are the wire tags and must stay fixed. Inventory carries no
 * tag, so protobuf-net neither writes nor reads it, and a deserialized instance leaves it at its
 * default.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.Models
{
    [ProtoContract]
    public class CharacterData
    {
        private string characterId;

        private List<InventoryData> inventory;

        /// <summary>
        /// Keyed by enum; protobuf-net stores enum keys by their numeric values, so renumbering
        /// InventorySubType members would remap stored equipment to other slots.
        /// </summary>
        private Dictionary<InventorySubType, string> equippedItems;

        private Dictionary<SkillSlot, string> equippedSkills;

        private Dictionary<SpiritSlot, string> equippedSpirits;

        private int level;

        private int championLevel;

        /// <summary>
        /// The confirmed and unconfirmed ident lists are independent; nothing here moves an entry
        /// from one to the other or stops the same ident appearing in both.
        /// </summary>
        private List<string> progressIdentsConfirmed;

        private List<string> progressIdentsUnconfirmed;

        /// <summary>
        /// One long per TimerType, with no unit fixed here; a timer type absent from the map is
        /// simply not stored.
        /// </summary>
        private Dictionary<TimerType, long> timers;

        private CharacterStatsData characterStatsData;

        private List<FeatureType> unlockedFeatures;

        private List<string> activeMissions;

        private long pvpRank;

        private long powerRank;

        private long masteryRank;

        /// <summary>
        /// A plain int; nothing in this class increments it or compares it with the entries in
        /// Inventory.
        /// </summary>
        private int lastInventoryId;

        private int mastery;

        private int combatPower;

        private long creationTime;

        private string accountId;

        [ProtoMember(1)]
        public string CharacterId
        {
            get => characterId;
            set => characterId = value;
        }

        /// <summary>
        /// With no ProtoMember attribute this list is skipped by protobuf-net, unlike every other
        /// property of the class.
        /// </summary>
        public List<InventoryData> Inventory
        {
            get => inventory;
            set => inventory = value;
        }

        [ProtoMember(3)]
        public Dictionary<InventorySubType, string> EquippedItems
        {
            get => equippedItems;
            set => equippedItems = value;
        }

        [ProtoMember(4)]
        public Dictionary<SkillSlot, string> EquippedSkills
        {
            get => equippedSkills;
            set => equippedSkills = value;
        }

        [ProtoMember(5)]
        public Dictionary<SpiritSlot, string> EquippedSpirits
        {
            get => equippedSpirits;
            set => equippedSpirits = value;
        }

        [ProtoMember(6)]
        public int Level
        {
            get => level;
            set => level = value;
        }

        [ProtoMember(7)]
        public int ChampionLevel
        {
            get => championLevel;
            set => championLevel = value;
        }

        [ProtoMember(8)]
        public List<string> ProgressIdentsConfirmed
        {
            get => progressIdentsConfirmed;
            set => progressIdentsConfirmed = value;
        }

        [ProtoMember(9)]
        public List<string> ProgressIdentsUnconfirmed
        {
            get => progressIdentsUnconfirmed;
            set => progressIdentsUnconfirmed = value;
        }

        [ProtoMember(10)]
        public Dictionary<TimerType, long> Timers
        {
            get => timers;
            set => timers = value;
        }

        /// <summary>
        /// Nested contract holding the character's shop, gacha, PvP, map and mission statistics,
        /// written as a sub-message under tag 11.
        /// </summary>
        [ProtoMember(11)]
        public CharacterStatsData CharacterStatsData
        {
            get => characterStatsData;
            set => characterStatsData = value;
        }

        [ProtoMember(12)]
        public List<FeatureType> UnlockedFeatures
        {
            get => unlockedFeatures;
            set => unlockedFeatures = value;
        }

        [ProtoMember(13)]
        public List<string> ActiveMissions
        {
            get => activeMissions;
            set => activeMissions = value;
        }

        [ProtoMember(14)]
        public long PvpRank
        {
            get => pvpRank;
            set => pvpRank = value;
        }

        [ProtoMember(15)]
        public long PowerRank
        {
            get => powerRank;
            set => powerRank = value;
        }

        [ProtoMember(16)]
        public long MasteryRank
        {
            get => masteryRank;
            set => masteryRank = value;
        }

        [ProtoMember(17)]
        public int LastInventoryId
        {
            get => lastInventoryId;
            set => lastInventoryId = value;
        }

        [ProtoMember(18)]
        public int Mastery
        {
            get => mastery;
            set => mastery = value;
        }

        [ProtoMember(19)]
        public int CombatPower
        {
            get => combatPower;
            set => combatPower = value;
        }

        [ProtoMember(20)]
        public long CreationTime
        {
            get => creationTime;
            set => creationTime = value;
        }

        /// <summary>
        /// CharacterBundleData holds its own AccountId under tag 1; the two are separate fields and
        /// nothing here keeps them equal.
        /// </summary>
        [ProtoMember(21)]
        public string AccountId
        {
            get => accountId;
            set => accountId = value;
        }
    }
}
