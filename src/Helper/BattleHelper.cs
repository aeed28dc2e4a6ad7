/*
 * Decides whether a character may still attempt a stage or dungeon today, and rolls stage loot.
 * The chance checks compare per-character counters in CharacterStatsData with balancing limits;
 * loot generation asks the loot service for a fixed chest plus a random number of variable chest
 * rolls per run, then passes everything through the inventory helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class BattleHelper
    {
        #region Members

        private readonly LootService m_lootService;
        private readonly InventoryHelper m_inventoryHelper;

        #endregion

        #region Constructors

        public BattleHelper(LootService lootService, InventoryHelper inventoryHelper)
        {
            this.m_lootService = lootService;
            this.m_inventoryHelper = inventoryHelper;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A Chances of 0 imposes no limit. A stage with no recorded progress passes; otherwise
        /// tries so far plus blitzAmount must not exceed Chances, so 2 tries plus 1 blitz against 3
        /// chances passes, while plus 2 fails.
        /// </summary>
        public bool HasEnoughStageChancesToday(CharacterData characterData, StageBalancingData stageBalancingData, int blitzAmount)
        {
            if (stageBalancingData.Chances == 0)
            {
                return true;
            }

            // When a limit applies, missing stats or map progress count as not enough chances.
            if (characterData == null || characterData.CharacterStatsData == null ||
                characterData.CharacterStatsData.MapProgress == null)
            {
                return false;
            }

            StageStatsData stageStatsData;
            if (characterData.CharacterStatsData.MapProgress.TryGetValue(stageBalancingData.NameId, out stageStatsData))
            {
                return (stageStatsData.NumberOfTriesToday + blitzAmount) <= stageBalancingData.Chances;
            }

            return true;
        }

        /// <summary>
        /// Same shape as the stage check, but compares chances already used with a strict
        /// less-than, so 3 used against 3 chances fails.
        /// </summary>
        public bool HasEnoughDungeonChancesToday(CharacterData characterData, DungeonBalancingData dungeonBalancingData)
        {
            if (dungeonBalancingData.Chances == 0)
            {
                return true;
            }

            if (characterData == null || characterData.CharacterStatsData == null ||
                characterData.CharacterStatsData.DungeonChancesUsedToday == null)
            {
                return false;
            }

            int progress;
            if (characterData.CharacterStatsData.DungeonChancesUsedToday.TryGetValue(dungeonBalancingData.NameId, out progress))
            {
                return progress < dungeonBalancingData.Chances;
            }

            return true;
        }

        public List<InventoryData> GenerateStageLoot(CharacterData characterData, List<InventoryData> inventoryList, StageBalancingData stageBalancingData, int blitzAmount = 0)
        {
            var toReturn = new List<InventoryData>();

            // One run when blitzAmount is 0 or negative, otherwise one run per blitz.
            for (var i = 0; i < Math.Max(1, blitzAmount); i++)
            {
                var fixedLoot = m_lootService.GetLootFromChests(stageBalancingData.FixedChest, characterData, inventoryList, -1, -1, stageBalancingData);
                var inventoryFixedLoot = m_lootService.GetInventoryDataFromLootBalancingData(fixedLoot);

                toReturn.AddRange(inventoryFixedLoot);

                // The upper bound of Random.Next is exclusive, hence the +1, so Min 1 and Max 3
                // give 1, 2 or 3 variable rolls; a Max of 0 forces a single roll.
                var random = new Random();
                var numberOfVariableChestToRoll = stageBalancingData.MaxNumberOfChest != 0
                    ? random.Next(stageBalancingData.MinNumberOfChest, stageBalancingData.MaxNumberOfChest + 1)
                    : 1;

                for (var j = 0; j < numberOfVariableChestToRoll; j++)
                {
                    var rolledLoot = m_lootService.RollChestsAndLoot(stageBalancingData.VariableChest, characterData, inventoryList, -1, -1, stageBalancingData);
                    var inventoryRolledLoot = m_lootService.GetInventoryDataFromLootBalancingData(rolledLoot);

                    // A rolled result can be null and is then skipped, whereas fixed loot is added
                    // as a whole list.
                    if (inventoryRolledLoot != null)
                    {
                        toReturn.Add(inventoryRolledLoot);
                    }
                }

            }

            // Entries from all runs go through the inventory helper's stacking step before return.
            toReturn = m_inventoryHelper.StackInventoryDatas(toReturn);
            return toReturn;
        }

        #endregion
    }
}
