/*
 * Records a character's usage and progress statistics as a protobuf-net contract nested in
 * CharacterData: shop and gacha use, offer purchases, events, map progress, the current
 * expedition, PvP counters and rewards, story progress, finished missions, milestones and daily
 * dungeon chances. Properties are bare get/set wrappers. Nothing in this class resets the daily
 * counters or keeps the paired flag and time fields, such as UsedShop and LastShopTime, consistent
 * with each other.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [ProtoContract]
    public class CharacterStatsData
    {
        private bool usedShop;

        private bool usedGacha;

        private long lastShopTime;

        private long lastGachaTime;

        private List<string> boughtInShopCategory;

        private Dictionary<string, int> openedGacha;

        private Dictionary<string, long> boughtSaleOffer;

        private List<string> aktiveEvent;

        /// <summary>
        /// Typed as int rather than bool, so it can hold values other than 0 and 1; this class puts
        /// no range on it.
        /// </summary>
        private int hasPaidWithRealMoney;

        /// <summary>
        /// Keys are plain ints, not tied to any enum, so any chest type number is accepted.
        /// </summary>
        private Dictionary<int, int> openedGachaChestType;

        /// <summary>
        /// Each value packs two longs into one KeyValuePair, whose Key and Value both carry data
        /// rather than acting as a lookup key.
        /// </summary>
        private Dictionary<string, KeyValuePair<long, long>> boughtPayoutMission;

        /// <summary>
        /// Same pairing as BoughtPayoutMission, but the first number is an int and the second a
        /// long.
        /// </summary>
        private Dictionary<string, KeyValuePair<int, long>> boughtShopOffer;

        private Dictionary<string, StageStatsData> mapProgress;

        private ExpeditionData currentExpedition;

        private long lastPvpBattle;

        private int numberOfPvpTriesToday;

        private int pvpRewardPoints;

        private List<string> pvpRewardsClaimed;

        private int totalPvpWins;

        private string lastStoryStepFinished;

        private Dictionary<string, MissionData> finishedMissions;

        private long lastDailyPvpRankRewardClaimed;

        private List<string> upsightMilestones;

        private Dictionary<string, int> dungeonChancesUsedToday;

        [ProtoMember(1)]
        public bool UsedShop
        {
            get => usedShop;
            set => usedShop = value;
        }

        [ProtoMember(2)]
        public bool UsedGacha
        {
            get => usedGacha;
            set => usedGacha = value;
        }

        [ProtoMember(3)]
        public long LastShopTime
        {
            get => lastShopTime;
            set => lastShopTime = value;
        }

        [ProtoMember(4)]
        public long LastGachaTime
        {
            get => lastGachaTime;
            set => lastGachaTime = value;
        }

        [ProtoMember(5)]
        public List<string> BoughtInShopCategory
        {
            get => boughtInShopCategory;
            set => boughtInShopCategory = value;
        }

        [ProtoMember(6)]
        public Dictionary<string, int> OpenedGacha
        {
            get => openedGacha;
            set => openedGacha = value;
        }

        [ProtoMember(7)]
        public Dictionary<string, long> BoughtSaleOffer
        {
            get => boughtSaleOffer;
            set => boughtSaleOffer = value;
        }

        [ProtoMember(8)]
        public List<string> AktiveEvent
        {
            get => aktiveEvent;
            set => aktiveEvent = value;
        }

        [ProtoMember(9)]
        public int HasPaidWithRealMoney
        {
            get => hasPaidWithRealMoney;
            set => hasPaidWithRealMoney = value;
        }

        [ProtoMember(10)]
        public Dictionary<int, int> OpenedGachaChestType
        {
            get => openedGachaChestType;
            set => openedGachaChestType = value;
        }

        /// <summary>
        /// Tags in this class run 1 to 10 and then 12 to 25, so a new property needs a number
        /// outside that list to avoid misreading stored data.
        /// </summary>
        [ProtoMember(12)]
        public Dictionary<string, KeyValuePair<long, long>> BoughtPayoutMission
        {
            get => boughtPayoutMission;
            set => boughtPayoutMission = value;
        }

        [ProtoMember(13)]
        public Dictionary<string, KeyValuePair<int, long>> BoughtShopOffer
        {
            get => boughtShopOffer;
            set => boughtShopOffer = value;
        }

        [ProtoMember(14)]
        public Dictionary<string, StageStatsData> MapProgress
        {
            get => mapProgress;
            set => mapProgress = value;
        }

        /// <summary>
        /// A single nested contract rather than a collection, so only one expedition can be
        /// recorded at a time.
        /// </summary>
        [ProtoMember(15)]
        public ExpeditionData CurrentExpedition
        {
            get => currentExpedition;
            set => currentExpedition = value;
        }

        [ProtoMember(16)]
        public long LastPvpBattle
        {
            get => lastPvpBattle;
            set => lastPvpBattle = value;
        }

        /// <summary>
        /// A plain counter; nothing here clears it when a new day starts.
        /// </summary>
        [ProtoMember(17)]
        public int NumberOfPvpTriesToday
        {
            get => numberOfPvpTriesToday;
            set => numberOfPvpTriesToday = value;
        }

        [ProtoMember(18)]
        public int PvpRewardPoints
        {
            get => pvpRewardPoints;
            set => pvpRewardPoints = value;
        }

        [ProtoMember(19)]
        public List<string> PvpRewardsClaimed
        {
            get => pvpRewardsClaimed;
            set => pvpRewardsClaimed = value;
        }

        [ProtoMember(20)]
        public int TotalPvpWins
        {
            get => totalPvpWins;
            set => totalPvpWins = value;
        }

        [ProtoMember(21)]
        public string LastStoryStepFinished
        {
            get => lastStoryStepFinished;
            set => lastStoryStepFinished = value;
        }

        [ProtoMember(22)]
        public Dictionary<string, MissionData> FinishedMissions
        {
            get => finishedMissions;
            set => finishedMissions = value;
        }

        [ProtoMember(23)]
        public long LastDailyPvpRankRewardClaimed
        {
            get => lastDailyPvpRankRewardClaimed;
            set => lastDailyPvpRankRewardClaimed = value;
        }

        [ProtoMember(24)]
        public List<string> UpsightMilestones
        {
            get => upsightMilestones;
            set => upsightMilestones = value;
        }

        /// <summary>
        /// Per-key daily counts with no reset logic here; a key absent from the map has no recorded
        /// use.
        /// </summary>
        [ProtoMember(25)]
        public Dictionary<string, int> DungeonChancesUsedToday
        {
            get => dungeonChancesUsedToday;
            set => dungeonChancesUsedToday = value;
        }
    }
}
