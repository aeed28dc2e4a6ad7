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
        private static readonly CharacterData Character = new CharacterData { Level = 20 };

        private static LootBalancingData Loot(string nameId, int lootLevel = 0, int value = 1, float span = 0)
        {
            return new LootBalancingData { NameId = nameId, InventorySubType = InventorySubType.MainHand, ContentName = "Sword", LootLevel = lootLevel, Value = value, Span = span };
        }

        /// <summary>
        /// A game with one chest "Chest" that holds the given loot names with their weights.
        /// </summary>
        private static LootService ChestLoot(Dictionary<string, int> weights, params LootBalancingData[] loot)
        {
            return new Game()
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(new ChestBalancingData { NameId = "Chest", ChestContent = weights })
                .With(loot).Loot;
        }

        private static List<LootBalancingData> OpenChest(LootService loot, int times)
        {
            return Enumerable.Range(0, times).Select(i => loot.GetLootFromChest("Chest", Character, new List<InventoryData>(), 0, 0)).ToList();
        }

        [Fact]
        public void RollsAChestIntoAnInventoryItem()
        {
            var loot = ChestLoot(new Dictionary<string, int> { { "Loot_Sword", 1 } }, Loot("Loot_Sword"));

            var rolled = loot.RollChestsAndLoot(new Dictionary<string, int> { { "Chest", 1 } }, Character, new List<InventoryData>(), 0, 0);
            var item = loot.GetInventoryDataFromLootBalancingData(rolled, inventoryId: "7");

            Assert.Equal(new InventoryData { Id = "7", Name = 1001, Type = (int)InventoryType.Hands, Subtype = (int)InventorySubType.MainHand, Value = 1 }, item);
        }

        [Fact]
        public void WeightZeroIsNeverRolled()
        {
            var loot = ChestLoot(new Dictionary<string, int> { { "A", 0 }, { "B", 1 } }, Loot("A"), Loot("B"));
            Assert.All(OpenChest(loot, 50), rolled => Assert.Equal("B", rolled.NameId));

            var allZero = ChestLoot(new Dictionary<string, int> { { "A", 0 } }, Loot("A"));
            Assert.Null(allZero.GetLootFromChest("Chest", Character, new List<InventoryData>(), 0, 0));
        }

        [Fact]
        public void ValueIsRolledWithinItsSpanBothEndsIncluded()
        {
            var values = OpenChest(ChestLoot(new Dictionary<string, int> { { "A", 1 } }, Loot("A", value: 10, span: 3)), 200).Select(rolled => rolled.Value).ToList();

            Assert.All(values, value => Assert.InRange(value, 7, 13));
            Assert.Contains(13, values);
            Assert.Contains(7, values);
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
    }
}
