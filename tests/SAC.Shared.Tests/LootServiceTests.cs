using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class LootServiceTests
    {
        private static Game ChestGame(params LootBalancingData[] loot)
        {
            var chestContent = new Dictionary<string, int>();
            foreach (var lootBalancingData in loot)
                chestContent[lootBalancingData.NameId] = lootBalancingData.Value;
            return new Game()
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(new ChestBalancingData { NameId = "Chest", ChestContent = chestContent })
                .With(loot);
        }

        [Fact]
        public void RollsAChestIntoAnInventoryItem()
        {
            var loot = ChestGame(new LootBalancingData { NameId = "Loot_Sword", InventorySubType = InventorySubType.MainHand, ContentName = "Sword", Value = 1 }).Loot;

            var rolled = loot.RollChestsAndLoot(new Dictionary<string, int> { { "Chest", 1 } }, new CharacterData { Level = 1 }, new List<InventoryData>(), 0, 0);
            var item = loot.GetInventoryDataFromLootBalancingData(rolled, inventoryId: "7");

            Assert.Equal(new InventoryData { Id = "7", Name = 1001, Type = (int)InventoryType.Hands, Subtype = (int)InventorySubType.MainHand, Value = 1 }, item);
        }
    }
}
