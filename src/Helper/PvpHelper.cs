/*
 * Answers PvP questions from balancing data: daily rank rewards, whether a character may fight
 * now, and which loot a set of reward entries grants. The arena stage is found in two steps: a
 * global entry named PvPArena gives a stage id, which is then looked up as stage data. Match
 * availability and the daily chance limit both read that stage. Cooldown checks compare the
 * character's last battle time with the synchronized current timestamp. Missing balancing data is
 * logged and turned into null, zero or empty results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class PvpHelper
    {
        private readonly ILogger m_logger;
        private readonly SacBalancingDataService m_sacBalancingDataService;
        private readonly TimeSynchronizationServiceImpl m_timingService;
        private readonly InventoryHelper m_inventoryHelper;

        public PvpHelper(ILogger logger, SacBalancingDataService sacBalancingDataService, TimeSynchronizationServiceImpl timingService, InventoryHelper inventoryHelper)
        {
            m_logger = logger;
            m_sacBalancingDataService = sacBalancingDataService;
            m_timingService = timingService;
            m_inventoryHelper = inventoryHelper;
        }

        /// <summary>
        /// Returns an empty dictionary when no row exists for the rank; otherwise all three
        /// currencies are present, even those whose reward is zero.
        /// </summary>
        public Dictionary<InventorySubType, float> GetDailyRankReward(long rank)
        {
            var outputValue = new Dictionary<InventorySubType, float>();

            var dailyRankRewardBalancingData = m_sacBalancingDataService.GetDailyRankRewardBalancingData(rank);
            if (dailyRankRewardBalancingData != null)
            {
                outputValue.Add(InventorySubType.Diamond, dailyRankRewardBalancingData.DiamondReward);
                outputValue.Add(InventorySubType.Gold, dailyRankRewardBalancingData.GoldReward);
                outputValue.Add(InventorySubType.HonorToken, dailyRankRewardBalancingData.HonorTokenReward);
            }

            return outputValue;
        }

        public bool IsPvpMatchAvailable(ref CharacterData characterData)
        {
            var pvpArenaStageBalancingData = GetPvpStageBalancingData();
            if (pvpArenaStageBalancingData == null)
            {
                return false;
            }

            // Both the daily chance limit and the cooldown must allow the match; a missing arena
            // stage returns false before either is checked.
            return HasEnoughPvpChancesToday(characterData, pvpArenaStageBalancingData) && GetPvPCooldownLeft(characterData) <= 0;
        }

        public long GetPvPCooldownLeft(CharacterData characterData)
        {
            // Starting at long.MaxValue means a character without stats gets a hugely negative
            // result for a non-negative setting, which IsPvpMatchAvailable reads as no cooldown
            // left.
            long timeDifference = long.MaxValue;

            var globalPvpArenaBalancingData = m_sacBalancingDataService.GetBalancingData<GlobalBalancingData>("PvPMatchCooldown");
            if (globalPvpArenaBalancingData == null)
            {
                m_logger.Error("IsPvpMatchAvailable: GlobalBalancingData NameId 'PvPMatchCooldown' not found!");
                // With the cooldown setting missing the result is long.MaxValue, so
                // IsPvpMatchAvailable never reports a match as available.
                return timeDifference;
            }

            if (characterData != null && characterData.CharacterStatsData != null)
            {
                long currentTimestamp = m_timingService.GetCurrentTimestamp();
                timeDifference = currentTimestamp - characterData.CharacterStatsData.LastPvpBattle;
            }

            // The configured cooldown is truncated to int before elapsed time is subtracted:
            // cooldown 300, last battle 1000 and now 1200 give 100 left, and any result at or
            // below zero means the cooldown is over.
            return (int)globalPvpArenaBalancingData.NumberValue - timeDifference;
        }

        public string GetPvpArena()
        {
            var globalPvpArenaBalancingData = m_sacBalancingDataService.GetBalancingData<GlobalBalancingData>("PvPArena");
            if (globalPvpArenaBalancingData == null)
            {
                m_logger.Error("GetPvpArena: GlobalBalancingData NameId 'PvPArena' not found!");
                return null;
            }

            return globalPvpArenaBalancingData.StringValue;
        }

        public int GetMaxChancesPerDay()
        {
            var stageBalancingData = GetPvpStageBalancingData();
            // A missing stage yields 0, the same value HasEnoughPvpChancesToday treats as no daily
            // limit.
            return stageBalancingData?.Chances ?? 0;
        }

        public StageBalancingData GetPvpStageBalancingData()
        {
            var stageNameId = GetPvpArena();
            if (string.IsNullOrEmpty(stageNameId))
            {
                return null;
            }

            // A missing arena entry was already logged by GetPvpArena, while an empty stage id
            // returns null without a log.
            var stageBalancingData = m_sacBalancingDataService.GetBalancingData<StageBalancingData>(stageNameId);
            if (stageBalancingData == null)
            {
                m_logger.ErrorFormat("GetPvpStageBalancingData: StageBalancingData NameId '{0}' not found!", stageNameId);
                return null;
            }

            return stageBalancingData;
        }

        /// <summary>
        /// stageBalancingData must not be null, as its Chances is read first. Zero chances means
        /// unlimited, so even a character without stats passes; otherwise with Chances 5 a
        /// character at 4 tries today may fight and one at 5 may not.
        /// </summary>
        public bool HasEnoughPvpChancesToday(CharacterData characterData, StageBalancingData stageBalancingData)
        {
            if (stageBalancingData.Chances == 0)
            {
                return true;
            }

            if (characterData == null || characterData.CharacterStatsData == null)
            {
                return false;
            }

            return characterData.CharacterStatsData.NumberOfPvpTriesToday < stageBalancingData.Chances;
        }

        public List<PvpRewardBalancingData> GetPvpRewardBalancingDataList(List<string> rewardNameIds)
        {
            if (rewardNameIds == null || rewardNameIds.Count == 0)
            {
                m_logger.Error($"GetPvpRewardBalancingData: No reward name identifiers submitted!");
                return null;
            }

            List<PvpRewardBalancingData> rewardBalancingDataList = new List<PvpRewardBalancingData>(rewardNameIds.Count);
            // All or nothing: one unknown id discards the entries collected so far and returns
            // null. Order and duplicates of the input ids are kept.
            foreach (var rewardNameId in rewardNameIds)
            {
                var rewardBalancingData = m_sacBalancingDataService.GetBalancingData<PvpRewardBalancingData>(rewardNameId);
                if (rewardBalancingData == null)
                {
                    m_logger.ErrorFormat("GetPvpRewardBalancingData: PvpRewardBalancingData NameId '{0}' not found!", rewardNameId);
                    return null;
                }

                rewardBalancingDataList.Add(rewardBalancingData);
            }

            return rewardBalancingDataList;
        }

        public List<InventoryData> GetPvpRewardLoot(List<PvpRewardBalancingData> pvpRewardBalancingDataList)
        {
            if (pvpRewardBalancingDataList == null || pvpRewardBalancingDataList.Count == 0)
            {
                m_logger.Error($"GetPvpRewardLoot: No reward balancing data's submitted!");
                return null;
            }

            List<InventoryData> rewardLoot = new List<InventoryData>(pvpRewardBalancingDataList.Count);

            // Each entry adds up to three loot items named after their enum value: gold and honor
            // tokens only when positive, and the additional reward whenever its type is set and
            // its amount non-zero, negative amounts included.
            foreach (var rewardBalancingData in pvpRewardBalancingDataList)
            {
                if (rewardBalancingData.GoldReward > 0)
                {
                    var inventoryData = m_inventoryHelper.CreateLootItem(InventorySubType.Gold, Enum.GetName(typeof(InventorySubType), InventorySubType.Gold), rewardBalancingData.GoldReward);
                    rewardLoot.Add(inventoryData);
                }

                if (rewardBalancingData.HonorTokenReward > 0)
                {
                    var inventoryData = m_inventoryHelper.CreateLootItem(InventorySubType.HonorToken, Enum.GetName(typeof(InventorySubType), InventorySubType.HonorToken), rewardBalancingData.HonorTokenReward);
                    rewardLoot.Add(inventoryData);
                }

                if (rewardBalancingData.AdditionalReward.Key != InventorySubType.None && rewardBalancingData.AdditionalReward.Value != 0)
                {
                    var inventoryData = m_inventoryHelper.CreateLootItem(rewardBalancingData.AdditionalReward.Key, Enum.GetName(typeof(InventorySubType), rewardBalancingData.AdditionalReward.Key), rewardBalancingData.AdditionalReward.Value);
                    rewardLoot.Add(inventoryData);
                }
            }

            // The collected items, possibly several of the same currency from different entries,
            // go through StackInventoryDatas and its result is returned.
            return m_inventoryHelper.StackInventoryDatas(rewardLoot);
        }

        public int GetPvPBattlereportMaxSize()
        {
            var globalPvpBattlereportMaxSizeBalancingData = m_sacBalancingDataService.GetBalancingData<GlobalBalancingData>("PvPBattlereportMaxSize");
            if (globalPvpBattlereportMaxSizeBalancingData == null)
            {
                m_logger.Error("GetPvpArena: GlobalBalancingData NameId 'PvPBattlereportMaxSize' not found!");
                return 0;
            }

            // A missing setting gives 0, and a fractional setting is truncated toward zero.
            return (int)globalPvpBattlereportMaxSizeBalancingData.NumberValue;
        }
    }
}
