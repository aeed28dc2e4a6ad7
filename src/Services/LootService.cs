using System;
using System.Collections.Generic;
using System.Text;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;

namespace SAC.Shared.Services
{
    /// <summary>
    /// Rolls weighted chests into loot and converts loot into inventory items.
    /// </summary>
    public class LootService
    {
        /// <summary>
        /// Reference to a <see cref="SacBalancingDataService"/>.
        /// </summary>
        private readonly SacBalancingDataService m_sacBalancingDataService;
        /// <summary>
        /// Reference to the <see cref="RequirementService"/>.
        /// </summary>
        private readonly RequirementService m_requirementService;
        /// <summary>
        /// Reference to the <see cref="Logger"/>.
        /// </summary>
        private readonly ILogger m_logger;
        /// <summary>
        /// Reference to a <see cref="Helper.InventoryHelper"/>.
        /// </summary>
        private readonly InventoryHelper m_inventoryHelper;
        /// <summary>
        /// Instance of a random.
        /// </summary>
        private readonly Random m_random = new Random();

        /// <summary>
        /// Creates a new instance of a <see cref="LootService"/> and saves references to the used services.
        /// </summary>
        /// <param name="logger">The <see cref="ILogger"/> to log errors and messages.</param>
        /// <param name="sacBalancingDataService">A <see cref="SacBalancingDataService"/> whose <see cref="SacBalancingDataService.TryGetBalancingData{T}(string,out T)"/> method will be used.</param>
        /// <param name="requirementService">The <see cref="RequirementService"/> to be used.</param>
        /// <param name="inventoryHelper">A <see cref="Helper.InventoryHelper"/> for inventory specifics e.g. converting Data.</param>
        public LootService(ILogger logger, SacBalancingDataService sacBalancingDataService, RequirementService requirementService, InventoryHelper inventoryHelper)
        {
            m_logger = logger;
            m_sacBalancingDataService = sacBalancingDataService;
            m_requirementService = requirementService;
            m_inventoryHelper = inventoryHelper;
        }

        /// <summary>
        /// Takes chest ids with weights and rolls according to those chests. If a chest is picked "randomly" from the top of all options, than it will open that 
        /// chest and retrieve loot from it according to the used <see cref="SacBalancingDataService"/>, <see cref="RequirementService"/> and the given <see cref="CharacterData"/> and <see cref="InventoryData"/>.
        /// </summary>
        /// <param name="chestIdsWithWeight">A <see cref="Dictionary"/>. Each entry contains a <see cref="string"/> value as chest id and <see cref="int"/> value 
        /// with its weight. The higher the weight, the higher the chance that the chest will be picked.</param>
        /// <param name="characterData">A <see cref="CharacterData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="inventoryList">A <see cref="InventoryData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="stageBalancingData">A optional <see cref="StageBalancingData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <returns>Returns the <see cref="LootBalancingData"/> that has been found. If none was found it return an empty <see cref="LootBalancingData"/>.</returns>
        public LootBalancingData RollChestsAndLoot(Dictionary<string, int> chestIdsWithWeight, CharacterData characterData, List<InventoryData> inventoryList, int minLootLevel, int maxLootLevel, StageBalancingData stageBalancingData = null)
        {
            // Null, not an empty loot object, signals that there was nothing to roll from.
            if(chestIdsWithWeight == null || chestIdsWithWeight.Count < 1)
            {
                return null;
            }

            var chestBalancingDataWithWeights = GetBalancingDataDictionary(chestIdsWithWeight, m_sacBalancingDataService.GetBalancingDataProvider<ChestBalancingData>());
            // Chests are filtered by requirements before the roll, so their weights only compete
            // among eligible chests.
            chestBalancingDataWithWeights = m_requirementService.GetBalancingDataThatFullfillRequirements(chestBalancingDataWithWeights, characterData, inventoryList, stageBalancingData);

            if(chestBalancingDataWithWeights == null || chestBalancingDataWithWeights.Count < 1)
            {
                m_logger.Error("No chests that fulfill the requirements were found.");
                return null;
            }

            // The chest is returned as-is here; its contents are opened by GetLootFromChest.
            var roll = RollGenericBalancingTypeByWeight(chestBalancingDataWithWeights, false);

            if(roll == null)
            {
                m_logger.Error("RollChestsAndLoot: No ChestBalancingData found!");
                return null;
            }

            var chestLootBalancingData = GetLootFromChest(roll.NameId, characterData, inventoryList, minLootLevel, maxLootLevel, stageBalancingData);

            // Only this path substitutes an empty LootBalancingData for a missing result; earlier
            // exits return null.
            return chestLootBalancingData ?? new LootBalancingData();
        }

        /// <summary>
        /// Gets the content of a chest and picks a <see cref="LootBalancingData"/> from it. The content of the chest is rolled by weight.
        /// </summary>
        /// <param name="chestId">The NameId of a <see cref="ChestBalancingData"/>.</param>
        /// <param name="characterData">A <see cref="CharacterData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="inventoryList">A <see cref="InventoryData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="stageBalancingData">A optional <see cref="StageBalancingData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <returns>Returns the <see cref="LootBalancingData"/> that has been found. If none was found it return an empty <see cref="LootBalancingData"/>.</returns>
        public LootBalancingData GetLootFromChest(string chestId, CharacterData characterData, List<InventoryData> inventoryList, int minLootLevel, int maxLootLevel, StageBalancingData stageBalancingData = null)
        {
            if (!m_sacBalancingDataService.TryGetBalancingData<ChestBalancingData>(chestId, out var chestBalancingData))
            {
                return null;
            }

            if (chestBalancingData.ChestContent == null || chestBalancingData.ChestContent.Count < 1)
            {
                return null;
            }
            
            var chestContents = chestBalancingData.ChestContent;
            if(chestContents == null || chestContents.Count < 1)
            {
                m_logger.Error($"ChestContent dictionary from ChestBalancing with chestId: {chestId} is null or empty.");
                return null;
            }

            var balancingDataWithWeigths = GetBalancingDataDictionary(chestContents, m_sacBalancingDataService.GetBalancingDataProvider<LootBalancingData>());
            balancingDataWithWeigths = m_requirementService.GetBalancingDataThatFullfillRequirements(balancingDataWithWeigths, characterData, inventoryList, stageBalancingData);

            // Level filtering runs after requirements, on the already reduced set.
            balancingDataWithWeigths = GetLootInLevelRange(balancingDataWithWeigths, characterData, minLootLevel, maxLootLevel);
            
            if (balancingDataWithWeigths == null || balancingDataWithWeigths.Count == 0)
            {
                return null;
            }

            // Passing true means a nested chest entry is opened and rolled in turn.
            var rolledData = RollGenericBalancingTypeByWeight(balancingDataWithWeigths, true);
            if (rolledData == null)
            {
                return null;
            }

            // The result is copied so the randomized Value below does not alter the shared
            // balancing entry.
            var copyOfRolledData = rolledData.GetDeepCopy();
            // With Value 10 and Span 3, the result falls in 7 to 13.
            copyOfRolledData.Value = GetRandomInSpan(copyOfRolledData.Value, (int)copyOfRolledData.Span);

            return copyOfRolledData;
        }

        /// <summary>
        /// Gets the content of a given list of chests by getting the content of each chest.
        /// The content of each chest is rolled by weight.
        /// </summary>
        /// <param name="chestIds">A list which of NameIds of <see cref="ChestBalancingData"/>s.</param>
        /// <param name="characterData">A <see cref="CharacterData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="inventoryList">A <see cref="InventoryData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <param name="stageBalancingData">A optional <see cref="StageBalancingData"/> which will be used to determine if it fullfills the requirements for a <see cref="IItemBalancingData"/> found.</param>
        /// <returns>Returns a <see cref="List"/> of all <see cref="LootBalancingData"/> that has been found. If none was found an empty <see cref="List"/> is returned.</returns>
        public List<LootBalancingData> GetLootFromChests(List<string> chestIds, CharacterData characterData, List<InventoryData> inventoryList, int minLootLevel, int maxLootLevel, StageBalancingData stageBalancingData = null)
        {
            var dropList = new List<LootBalancingData>();
            if(chestIds != null && chestIds.Count > 0)
            {
                foreach(var chestId in chestIds)
                {
                    var lootFromChest = GetLootFromChest(chestId, characterData, inventoryList, minLootLevel, maxLootLevel, stageBalancingData);
                    // Chests that yield nothing are skipped, so the result can be shorter than
                    // chestIds.
                    if (lootFromChest != null)
                    {
                        dropList.Add(lootFromChest);
                    }
                }
            }
            return dropList;
        }

        /// <summary>
        /// Gets an inventory data representation from a given <see cref="LootBalancingData"/>. The value for <see cref="InventoryData.Value"/> can be given.
        /// </summary>
        /// <param name="lootBalancingData">The given <see cref="LootBalancingData"/> that will be transformed to a <see cref="InventoryData"/>.</param>
        /// <param name="value">An optional value for the amount of a specific item.</param>
        /// <param name="inventoryId">Using this you set the id of the inventory data returned. If empty "client-generated" is used.</param>
        /// <returns>A <see cref="InventoryData"/> representing a item that has been given out. If <see cref="LootBalancingData"/> was null it returns null.</returns>
        public InventoryData GetInventoryDataFromLootBalancingData(LootBalancingData lootBalancingData, int value = 1, string inventoryId = "")
        {
            if(lootBalancingData == null)
            {
                return null;
            }

            // The value parameter is not used; the amount comes from the loot's Value.
            var inventoryData = new InventoryData()
            {
                Id = string.IsNullOrEmpty(inventoryId) ? "client-generated" : inventoryId,
                Type = (int) m_inventoryHelper.GetInventoryTypeFromInventorySubType(lootBalancingData.InventorySubType),
                Subtype = (int)lootBalancingData.InventorySubType,
                Value = lootBalancingData.Value
            };

            // Name stays unset when no names entry matches ContentName.
            if (m_sacBalancingDataService.TryGetBalancingData<NamesBalancingData>(lootBalancingData.ContentName, out var namesBalancingData))
                inventoryData.Name = namesBalancingData.DatabaseId;

            return inventoryData;
        }

        /// <summary>
        /// Gets a list of inventory data representations from a given list of <see cref="LootBalancingData"/>.
        /// </summary>
        /// <param name="lootBalancingDatas">The given list of <see cref="LootBalancingData"/>s.</param>
        /// <param name="value">An optional value for the amount of a specific item.</param>
        /// <returns>A <see cref="List"/> of <see cref="InventoryData"/>s representing the items that has been given out.</returns>
        public List<InventoryData> GetInventoryDataFromLootBalancingData(List<LootBalancingData> lootBalancingDatas, int value = 1)
        {
            var listOfInventoryData = new List<InventoryData>();
            foreach(var lootBalancingData in lootBalancingDatas)
            {
                listOfInventoryData.Add(GetInventoryDataFromLootBalancingData(lootBalancingData, value));
            }

            return listOfInventoryData;
        }

        /// <summary>
        /// Gets an item balancing data object of the loot contained in the <see cref="LootBalancingData"/>.
        /// </summary>
        /// <param name="lootBalancingData">The given <see cref="LootBalancingData"/>.</param>
        /// <returns>A pair of the <see cref="IItemBalancingData"/> and its identifier, or an empty pair.</returns>
        public KeyValuePair<IItemBalancingData, string> GetContentFromLootBalancingData (LootBalancingData lootBalancingData)
        {
            if (lootBalancingData == null)
                return new KeyValuePair<IItemBalancingData, string>();

            var returnKeyValuePair = new KeyValuePair<IItemBalancingData, string>();

            // Subtypes mapping to other inventory types fall through and give the empty pair.
            switch (m_inventoryHelper.GetInventoryTypeFromInventorySubType(lootBalancingData.InventorySubType))
            {
                case InventoryType.Hands:
                case InventoryType.Armor:
                case InventoryType.Jewelry:
                case InventoryType.Chest:
                    var equipmentBalancingData = m_sacBalancingDataService.GetBalancingData<EquipmentBalancingData>(lootBalancingData.ContentName);
                    if (equipmentBalancingData != null)
                        returnKeyValuePair = new KeyValuePair<IItemBalancingData, string>(equipmentBalancingData, equipmentBalancingData.LocaIdent);
                    break;
                case InventoryType.Consumable:
                    var potionBalancingData = m_sacBalancingDataService.GetBalancingData<ConsumablesBalancingData>(lootBalancingData.ContentName);
                    if (potionBalancingData != null)
                        returnKeyValuePair = new KeyValuePair<IItemBalancingData, string>(potionBalancingData, potionBalancingData.NameId);
                    break;
                case InventoryType.Resources:
                    var resourceBalancingData = m_sacBalancingDataService.GetBalancingData<ResourceBalancingData>(lootBalancingData.ContentName);
                    if (resourceBalancingData != null)
                        returnKeyValuePair = new KeyValuePair<IItemBalancingData, string>(resourceBalancingData, resourceBalancingData.NameId);
                    break;
            }

            return returnKeyValuePair;
        }

        /// <summary>
        /// Converts a <see cref="Dictionary"/> with a <see cref="string"/> as key and a <see cref="int"/> 
        /// as value to one with a specific <see cref="IBalancingData"/> as key and a <see cref="int"/> as value.
        /// </summary>
        /// <typeparam name="TBalancingDataType">The type of the balancing data must be a class and implement <see cref="IBalancingData"/>.</typeparam>
        /// <param name="dictionaryFromBalancing">A <see cref="Dictionary{TKey, TValue}"/> with the key being a <see cref="string"/> 
        /// and the value a <see cref="int"/>. String is supposed to be a NameId of a <see cref="IBalancingData"/> object.</param>
        /// <param name="balancingDataProvider">The <see cref="IBalancingDataProvider{T}"/> to be used to get
        /// the <see cref="IBalancingData"/>.</param>
        /// <returns>A <see cref="Dictionary{TKey, TValue}"/> that has the given <see cref="IBalancingData"/> as key and 
        /// a <see cref="int"/> as value.</returns>
        public Dictionary<TBalancingDataType, int> GetBalancingDataDictionary<TBalancingDataType> (Dictionary<string, int> dictionaryFromBalancing, IBalancingDataProvider<TBalancingDataType> balancingDataProvider) where TBalancingDataType : class, IBalancingData
        {
            var returnDictionary = new Dictionary<TBalancingDataType, int>();

            TBalancingDataType foundBalancingData;

            foreach(var content in dictionaryFromBalancing)
            {
                foundBalancingData = balancingDataProvider.GetBalancingData(content.Key);
                if (foundBalancingData != null)
                {
                    // Duplicate balancing objects for different keys would make Add throw.
                    returnDictionary.Add(foundBalancingData, content.Value);
                }
                else
                {
                    // Unknown ids are logged and dropped, so the returned dictionary can be
                    // smaller than the input.
                    m_logger.Error("Couldn't get BalancingData with NameId: " + content.Key);
                }
            }

            return returnDictionary;
        }

        /// <summary>
        /// Removes <see cref="LootBalancingData"/> entries from a given <see cref="Dictionary{TKey, TValue}"/> when they dont match the level range.
        /// </summary>
        /// <param name="balancingDataToCheck">The <see cref="Dictionary{TKey, TValue}"/> to check.</param>
        /// <param name="characterData">The <see cref="CharacterData"/> of the current character.</param>
        /// <param name="minLootLevel">Lower bound adjustment in level.</param>
        /// <param name="maxLootLevel">Upper bound adjustment in level.</param>
        /// <returns>A <see cref="Dictionary{TKey, TValue}"/> with matching <see cref="LootBalancingData"/> to the character.</returns>
        public Dictionary<LootBalancingData, int> GetLootInLevelRange(Dictionary<LootBalancingData, int> balancingDataToCheck, CharacterData characterData, int minLootLevel, int maxLootLevel)
        {
            var returnDictionary = new Dictionary<LootBalancingData, int>();
            // With level 20, min 2 and max 3, loot levels 18 to 23 pass.
            var levelRangeMin = characterData.Level - minLootLevel;
            var levelRangeMax = characterData.Level + maxLootLevel;
            bool isInLowerBound;
            bool isInUpperBound;

            foreach(var lootBalancingData in balancingDataToCheck)
            {
                isInLowerBound = false;
                isInUpperBound = false;
                // Loot level 0 skips both bounds, so that entry always passes; a negative min or
                // max skips its own bound.
                if (lootBalancingData.Key.LootLevel == 0 || minLootLevel < 0 || lootBalancingData.Key.LootLevel >= levelRangeMin)
                    isInLowerBound = true;
                if (lootBalancingData.Key.LootLevel == 0 || maxLootLevel < 0 || lootBalancingData.Key.LootLevel <= levelRangeMax)
                    isInUpperBound = true;
                if (isInLowerBound && isInUpperBound)
                    returnDictionary.Add(lootBalancingData.Key, lootBalancingData.Value);
            }

            return returnDictionary;
        }

        /// <summary>
        /// Gets random <see cref="int"/> value in a range around the given value. The span can be set {value - span, value + span}.
        /// </summary>
        /// <param name="value">Value around which the span is randomized.</param>
        /// <param name="span">Range to randomizie in. {value - span, value + span}</param>
        /// <returns>A random <see cref="int"/>.</returns>
        private int GetRandomInSpan(int value, int span)
        {
            var returnValue = value;
            if(span > 0)
            {
                // The lower bound is clamped at 0, so a small value never becomes negative.
                returnValue = m_random.Next(Math.Max(0, value - span), value + span + 1);
            }
            return returnValue;
        }

        /// <summary>
        /// Private method to roll a specific <see cref="IBalancingData"/> from a <see cref="Dictionary"/> with <see cref="IBalancingData"/> as key
        /// and a <see cref="int"/> as value. Makes use of the <see cref="int"/> value for the rolling and will use them as weights.
        /// </summary>
        /// <typeparam name="TBalancingDataType">A specific type of <see cref="IBalancingData"/> that should be rolled from the given <see cref="Dictionary{TKey, TValue}"/>.</typeparam>
        /// <param name="dictionaryToRollFrom">The <see cref="Dictionary{TKey, TValue}"/> from which a balancing data shall be rolled.</param>
        /// <param name="openChestRecursively">Boolean to determine if when rolling a <see cref="ChestBalancingData"/> should be immediately be opened and the loot retrieved.</param>
        /// <returns>A <see cref="IBalancingData"/> that has been rolled from the given <see cref="Dictionary{TKey, TValue}"/>.</returns>
        private TBalancingDataType RollGenericBalancingTypeByWeight<TBalancingDataType> ( Dictionary<TBalancingDataType, int> dictionaryToRollFrom, bool openChestRecursively) where TBalancingDataType : class, IBalancingData
        {
            if(dictionaryToRollFrom == null || dictionaryToRollFrom.Count < 1)
            {
                m_logger.Error("BalancingDataType Dictionary is null or empty.");
                return null;
            }

            var maxValue = 0;
            var shuffledList = new List<KeyValuePair<TBalancingDataType, int>>(dictionaryToRollFrom.Count);
            foreach (KeyValuePair<TBalancingDataType, int> dictionaryEntry in dictionaryToRollFrom)
            {
                maxValue += dictionaryEntry.Value;
                shuffledList.Add(dictionaryEntry);
            }

            // Picks from 0 up to the total weight minus one; zero total weight yields 0.
            var result = m_random.Next(0, maxValue);
            var cumulativeWeight = 0;

            // The order is shuffled after the draw, so which entry a given number hits changes
            // each roll.
            shuffledList = ShuffleList(shuffledList, m_random);

            foreach (KeyValuePair<TBalancingDataType, int> kvP in shuffledList)
            {
                cumulativeWeight += kvP.Value;

                // The result hits the entry whose weight span holds it, so an entry of weight 0
                // is never picked.
                if (result < cumulativeWeight)
                {
                    var balancingData = kvP.Key;
                        
                    // Only an exact ChestBalancingData type is opened; subclasses are returned as
                    // they are.
                    if (balancingData.GetType() == typeof(ChestBalancingData) && openChestRecursively)
                    {
                        var chestData = kvP.Key as ChestBalancingData;
                        if(chestData == null)
                        {
                            return null;
                        }

                        // Nested chest contents are looked up as chests and rolled again, with no
                        // limit on depth.
                        var nestedRoll = RollGenericBalancingTypeByWeight(GetBalancingDataDictionary(chestData.ChestContent, m_sacBalancingDataService.GetBalancingDataProvider<ChestBalancingData>()), true);

                        // If the nested roll is not of the requested type, the cast gives null.
                        return nestedRoll as TBalancingDataType;
                    }
                    else
                    {
                        return kvP.Key;
                    }
                }
            }

            // Reached only when no entry was hit, for example when all weights are 0 or they sum
            // to a negative value.
            var stringBuilder = new StringBuilder();
            foreach (var key in dictionaryToRollFrom.Keys)
            {
                stringBuilder.AppendFormat("'{0}', {1}", key.NameId, Environment.NewLine);
            }

            m_logger.ErrorFormat("BalancingDataType not found for '{0}'", stringBuilder.ToString());
            return null;
        }

        /// <summary>
        /// Helper method to shuffle a list.
        /// </summary>
        /// <typeparam name="T">Type of <see cref="List"/></typeparam>
        /// <param name="listToShuffle">The <see cref="List"/> to be shuffled.</param>
        /// <returns>A reordered <see cref="List"/>.</returns>
        private List<T> ShuffleList<T>(List<T> listToShuffle, Random random)
        {
            var shuffledList = new List<T>(listToShuffle.Count);
            while(listToShuffle.Count > 0)
            {
                var index = random.Next(listToShuffle.Count);
                shuffledList.Add(listToShuffle[index]);
                listToShuffle.RemoveAt(index);
            }
            return shuffledList;
        }

    }
}
