/*
 * Exercises the loot service from chest rolls to inventory items. Every loot row built by Loot is
 * a main-hand "Sword", which the names row turns into item name 1001. ChestLoot wraps the rows in
 * a single chest named "Chest". Random outcomes are checked over repeated rolls: weight-zero
 * entries, value spans, requirement filters on chests and loot, fixed chest lists, and the level
 * window around a level-20 character.
 */
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services;
using Xunit;

namespace SAC.Shared.Tests
{
    public class LootServiceTests
    {
        /// <summary>
        /// Level 20 is the centre of the loot-level window in the theory below; the inventory is
        /// empty for requirement checks.
        /// </summary>
        private static readonly CharacterData Character = new CharacterData { Level = 20 };
        private static readonly List<InventoryData> Inventory = new List<InventoryData>();

        private static LootBalancingData Loot(string nameId, int lootLevel = 0, int value = 1, float span = 0, List<Requirement> requirement = null)
        {
            return new LootBalancingData { NameId = nameId, InventorySubType = InventorySubType.MainHand, ContentName = "Sword", LootLevel = lootLevel, Value = value, Span = span, Requirement = requirement };
        }

        private static ChestBalancingData Chest(string nameId, Dictionary<string, int> weights, List<Requirement> requirement = null)
        {
            return new ChestBalancingData { NameId = nameId, ChestContent = weights, Requirement = requirement };
        }

        private static Game LootGame(ChestBalancingData[] chests, params LootBalancingData[] loot)
        {
            return new Game()
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(chests)
                .With(loot);
        }

        /// <summary>
        /// A loot service with one chest "Chest" that holds the given loot names with their weights.
        /// </summary>
        private static LootService ChestLoot(Dictionary<string, int> weights, params LootBalancingData[] loot)
        {
            return LootGame(new[] { Chest("Chest", weights) }, loot).Loot;
        }

        private static List<LootBalancingData> OpenChest(LootService loot, int times)
        {
            // Rolls the chest named "Chest" the given number of times and keeps each result, null
            // results included.
            return Enumerable.Range(0, times).Select(i => loot.GetLootFromChest("Chest", Character, Inventory, 0, 0)).ToList();
        }

        [Fact]
        public void RollsAChestIntoAnInventoryItem()
        {
            var loot = ChestLoot(new Dictionary<string, int> { { "Loot_Sword", 1 } }, Loot("Loot_Sword"));

            var rolled = loot.RollChestsAndLoot(new Dictionary<string, int> { { "Chest", 1 } }, Character, Inventory, 0, 0);
            var item = loot.GetInventoryDataFromLootBalancingData(rolled, inventoryId: "7");

            Assert.Equal(new InventoryData { Id = "7", Name = 1001, Type = (int)InventoryType.Hands, Subtype = (int)InventorySubType.MainHand, Value = 1 }, item);
        }

        [Fact]
        public void WeightZeroIsNeverRolled()
        {
            var loot = ChestLoot(new Dictionary<string, int> { { "A", 0 }, { "B", 1 } }, Loot("A"), Loot("B"));
            // Over 50 rolls, an entry with weight 0 is never picked while a weight-1 sibling
            // exists.
            Assert.All(OpenChest(loot, 50), rolled => Assert.Equal("B", rolled.NameId));

            var allZero = ChestLoot(new Dictionary<string, int> { { "A", 0 } }, Loot("A"));
            // When every weight is 0, nothing can be rolled and the result is null.
            Assert.Null(allZero.GetLootFromChest("Chest", Character, Inventory, 0, 0));
        }

        [Fact]
        public void ValueIsRolledWithinItsSpanBothEndsIncluded()
        {
            // Value 10 with span 3 should land in 7 to 13.
            var values = OpenChest(ChestLoot(new Dictionary<string, int> { { "A", 1 } }, Loot("A", value: 10, span: 3)), 200).Select(rolled => rolled.Value).ToList();

            Assert.All(values, value => Assert.InRange(value, 7, 13));
            // 200 rolls are expected to hit both ends, which shows that the span includes both
            // bounds.
            Assert.Contains(13, values);
            Assert.Contains(7, values);
        }

        [Fact]
        public void RequirementsFilterChestsAndTheirLoot()
        {
            // Needs character level 50, which the level-20 character lacks.
            var locked = RequirementServiceTests.Req(RequirementType.CharacterLevel, RequirementCompareType.HigherOrEqual, "50");
            var chests = new[] { Chest("Open", new Dictionary<string, int> { { "A", 1 }, { "Locked", 5 } }), Chest("Closed", new Dictionary<string, int> { { "B", 1 } }, locked) };
            var loot = LootGame(chests, Loot("A"), Loot("B"), Loot("Locked", requirement: locked)).Loot;
            var bothChests = new Dictionary<string, int> { { "Open", 1 }, { "Closed", 100 } };

            // "Closed" is filtered out despite weight 100, and "Locked" is filtered out of "Open",
            // so every roll yields "A".
            Assert.All(Enumerable.Range(0, 20), i => Assert.Equal("A", loot.RollChestsAndLoot(bothChests, Character, Inventory, 0, 0).NameId));
            // If every chest offered fails its requirements, the roll returns null, as it does for
            // an empty chest dictionary.
            Assert.Null(loot.RollChestsAndLoot(new Dictionary<string, int> { { "Closed", 1 } }, Character, Inventory, 0, 0));
            Assert.Null(loot.RollChestsAndLoot(new Dictionary<string, int>(), Character, Inventory, 0, 0));
        }

        [Fact]
        public void FixedChestsAreEachOpenedAndUnknownOnesSkipped()
        {
            var loot = ChestLoot(new Dictionary<string, int> { { "A", 1 } }, Loot("A"));

            // Each listed chest is opened once, and the unknown "Missing" adds nothing, so two
            // results come back.
            Assert.Equal(new[] { "A", "A" }, loot.GetLootFromChests(new List<string> { "Chest", "Missing", "Chest" }, Character, Inventory, 0, 0).Select(rolled => rolled.NameId));
        }

        [Theory]
        [InlineData(2, 3, 17, false)]
        [InlineData(2, 3, 18, true)]
        [InlineData(2, 3, 24, false)]
        [InlineData(-1, 3, 30, false)]
        [InlineData(-1, 3, 1, true)]
        [InlineData(2, -1, 30, true)]
        [InlineData(2, -1, 17, false)]
        [InlineData(2, 3, 0, true)]
        public void LootLevelMustLieInTheCharactersRange(int minLootLevel, int maxLootLevel, int lootLevel, bool passes)
        {
            var candidates = new Dictionary<LootBalancingData, int> { { Loot("A", lootLevel), 1 } };

            Assert.Equal(passes, new Game().Loot.GetLootInLevelRange(candidates, Character, minLootLevel, maxLootLevel).Count == 1);
        }

        [Fact]
        public void LootTurnsIntoItemsAndTheirBalancing()
        {
            var game = new Game()
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(new EquipmentBalancingData { NameId = "Sword", LocaIdent = "SwordText" })
                .With(new ResourceBalancingData { NameId = "Orb" });
            var loot = game.Loot;
            var orb = new LootBalancingData { InventorySubType = InventorySubType.Orb, ContentName = "Orb", Value = 4 };

            var items = loot.GetInventoryDataFromLootBalancingData(new List<LootBalancingData> { Loot("A"), orb });
            // The orb has no names row, so its Name stays 0, while Type comes from the subtype and
            // Value 4 is carried over.
            Assert.Equal((1001, (int)InventoryType.Resources, 0, 4), (items[0].Name, items[1].Type, items[1].Name, items[1].Value));
            // A null loot row converts to null.
            Assert.Null(loot.GetInventoryDataFromLootBalancingData((LootBalancingData)null));

            // Equipment content uses the equipment row's LocaIdent, and the resource row yields
            // "Orb". Gold has no row and gives a pair with a null key.
            Assert.Equal("SwordText", loot.GetContentFromLootBalancingData(Loot("A")).Value);
            Assert.Equal("Orb", loot.GetContentFromLootBalancingData(orb).Value);
            Assert.Null(loot.GetContentFromLootBalancingData(new LootBalancingData { InventorySubType = InventorySubType.Gold, ContentName = "Gold" }).Key);
        }
    }
}
