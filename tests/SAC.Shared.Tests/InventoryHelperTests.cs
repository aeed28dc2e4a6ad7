/*
 * Exercises the inventory helper: enhancement cost over fused items, the enhance and evolve gates,
 * subtype-to-type mapping, stacking, slot counting, loot modifiers, loot item creation, and
 * reading equipped entries and mastery. Items come from the Item factory, so Type always matches
 * Subtype. Enhancement tests share the balancing that FusionGame sets up; the other tests mostly
 * need no balancing data, or one names row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class InventoryHelperTests
    {
        /// <summary>
        /// Used only inside Item to derive Type; that mapping needs no balancing data.
        /// </summary>
        private static readonly InventoryHelper Types = new Game().Inventory;

        private static InventoryData Item(string id, int name, InventorySubType subtype, int value = 1, int fusionXp = 0)
        {
            return new InventoryData { Id = id, Name = name, Type = (int)Types.GetInventoryTypeFromInventorySubType(subtype), Subtype = (int)subtype, Value = value, FusionXp = fusionXp };
        }

        /// <summary>
        /// Balancing for enhancement: transfer factor 0.5 and same-type bonus 2 as globals, names 1
        /// to 4 for the four items, Blade at rarity 3 and Knife at rarity 2, Dagger and Crystal as
        /// fodder worth 40 and 50 fusion XP, and cost rows only for levels "1", "2" and "9".
        /// </summary>
        private static Game FusionGame()
        {
            return new Game()
                .With(new GlobalBalancingData { NameId = "FusionXpTransferFactor", NumberValue = 0.5f }, new GlobalBalancingData { NameId = "EnhanceXPBonusFactorForSameType", NumberValue = 2 })
                .With(new NamesBalancingData { NameId = "Blade", DatabaseId = 1 }, new NamesBalancingData { NameId = "Dagger", DatabaseId = 2 }, new NamesBalancingData { NameId = "Crystal", DatabaseId = 3 }, new NamesBalancingData { NameId = "Knife", DatabaseId = 4 })
                .With(new EquipmentBalancingData { NameId = "Blade", Rarity = 3, Tier = 1, EquipmentType = InventorySubType.MainHand },
                      new EquipmentBalancingData { NameId = "Knife", Rarity = 2, Tier = 1, EquipmentType = InventorySubType.MainHand },
                      new EquipmentBalancingData { NameId = "Dagger", Tier = 1, FusionXP = 40, EquipmentType = InventorySubType.OffHand })
                .With(new ResourceBalancingData { NameId = "Crystal", FusionXP = 50, EquipmentType = InventorySubType.MainHand })
                .With(new EnhancementCostBalancingData { NameId = "1", Tier1FusionXP = 100, Tier1Cost = 10 },
                      new EnhancementCostBalancingData { NameId = "2", Tier1FusionXP = 200, Tier1Cost = 20 },
                      new EnhancementCostBalancingData { NameId = "9", Tier1FusionXP = 100, Tier1Cost = 10 });
        }

        [Fact]
        public void EnhancementCostsGoldForEachLevelTheFusedXpBuys()
        {
            var game = FusionGame();
            var dagger = Item("d", 2, InventorySubType.OffHand, 2, 10);
            var crystal = Item("c", 3, InventorySubType.Crystal);

            // The blade starts at level 1 with 30 XP and fuses a level-2 off-hand dagger carrying
            // 10 XP plus a crystal.
            Assert.True(game.Inventory.CalculateEnhancementCost(Item("b", 1, InventorySubType.MainHand, 1, 30), game.Balancing, new List<InventoryData> { dagger, crystal }, out var cost, out var fusionXp, out var levelUps, out var factors));

            // The expected result is 22 gold for 125 fused XP and one level-up.
            Assert.Equal((22, 125, 1), (cost, fusionXp, levelUps));
            // The off-hand dagger gets factor 1, while the crystal, listed as main-hand like the
            // blade, gets the same-type factor 2.
            Assert.Equal(new[] { 1f, 2f }, new[] { factors[dagger], factors[crystal] });
        }

        [Fact]
        public void EnhancementStopsAtTheRarityCapAndFailsWithoutBalancing()
        {
            var game = FusionGame();
            var fused = new List<InventoryData> { Item("d", 2, InventorySubType.OffHand, 2, 10), Item("c", 3, InventorySubType.Crystal) };

            Assert.True(game.Inventory.CalculateEnhancementCost(Item("k", 4, InventorySubType.MainHand, 9), game.Balancing, fused, out var cost, out _, out var levelUps, out _));
            Assert.Equal((10, 1), (cost, levelUps));
            // No cost row named "3" exists for a level-3 blade, and the call reports failure.
            Assert.False(game.Inventory.CalculateEnhancementCost(Item("b", 1, InventorySubType.MainHand, 3), game.Balancing, fused, out _, out _, out _, out _));
            var noGlobals = new Game().With(new NamesBalancingData { NameId = "Blade", DatabaseId = 1 });
            // With no global factors and no cost rows, the calculation fails instead of assuming
            // defaults.
            Assert.False(noGlobals.Inventory.CalculateEnhancementCost(Item("b", 1, InventorySubType.MainHand), noGlobals.Balancing, fused, out _, out _, out _, out _));
        }

        [Fact]
        public void EnhanceAndEvolveGatesFollowRarityAndLevel()
        {
            var inventory = new Game().Inventory;

            // Rarity 2 passes at level 9 but not at 10, rarity 1 never passes, and the Spirit type
            // is refused even at rarity 3.
            Assert.True(inventory.IsItemEnhancable((int)InventoryType.Hands, 2, 9));
            Assert.False(inventory.IsItemEnhancable((int)InventoryType.Hands, 2, 10));
            Assert.False(inventory.IsItemEnhancable((int)InventoryType.Hands, 1, 0));
            Assert.False(inventory.IsItemEnhancable((int)InventoryType.Spirit, 3, 0));
            // With a first argument of 3, level 20 is the lowest that passes; 4 and 1 fail even at
            // level 30 or 0.
            Assert.True(inventory.IsItemEvolvable(3, 4, 20));
            Assert.False(inventory.IsItemEvolvable(3, 4, 19));
            Assert.False(inventory.IsItemEvolvable(4, 4, 30));
            Assert.False(inventory.IsItemEvolvable(1, 4, 0));
        }

        [Fact]
        public void SubtypesMapToTheirInventoryType()
        {
            var inventory = new Game().Inventory;

            Assert.Equal(InventoryType.Hands, inventory.GetInventoryTypeFromInventorySubType(InventorySubType.OffHand));
            Assert.Equal(InventoryType.Resources, inventory.GetInventoryTypeFromInventorySubType(InventorySubType.Orb));
            // Memory has no inventory type and throws rather than returning a default.
            Assert.Throws<NotSupportedException>(() => inventory.GetInventoryTypeFromInventorySubType(InventorySubType.Memory));
        }

        [Fact]
        public void StackableItemsStackByNameAndTakeNoNewSlot()
        {
            var inventory = new Game().Inventory;
            var orb = Item("1", 55, InventorySubType.Orb, 4);
            // Two orbs named 55 (values 4 and 6), two main-hand items named 9, and an entry with
            // no type or subtype.
            var input = new List<InventoryData> { orb, Item("2", 55, InventorySubType.Orb, 6), Item("3", 9, InventorySubType.MainHand), Item("4", 9, InventorySubType.MainHand), new InventoryData { Id = "5", Name = 1 } };

            var stacked = inventory.StackInventoryDatas(input);

            // Five inputs give three entries: one orb stack of 4 + 6 = 10 and the two main-hand
            // items kept apart.
            Assert.Equal(new[] { 10, 1, 1 }, stacked.Select(item => item.Value));
            // The input orb still holds 4, so stacking does not write the sum into the items it
            // was given.
            Assert.Equal(4, orb.Value);
            // An orb joins the existing orb stack of the same name. A main-hand item does not
            // stack, and neither does a Vote-type item that shares the orb's name.
            Assert.True(inventory.CanItemBePutOnAStack(input, Item("6", 55, InventorySubType.Orb)));
            Assert.False(inventory.CanItemBePutOnAStack(input, Item("7", 9, InventorySubType.MainHand)));
            Assert.False(inventory.CanItemBePutOnAStack(input, new InventoryData { Name = 55, Type = (int)InventoryType.Vote }));
        }

        [Fact]
        public void HiddenItemsNeedNoSlot()
        {
            var inventory = new Game().Inventory;
            var items = new List<InventoryData> { Item("1", 9, InventorySubType.MainHand), Item("2", 55, InventorySubType.Orb), new InventoryData { Subtype = (int)InventorySubType.Memory }, new InventoryData { Type = (int)InventoryType.Key } };

            // Only the main-hand item and the orb take slots; the Memory-subtype and Key-type
            // items need none.
            Assert.Equal(2, inventory.GetNeededInventorySlots(items));
            Assert.Equal(0, inventory.GetNeededInventorySlots(null));
        }

        [Fact]
        public void LootModifiersMultiplyStacksAndAddItems()
        {
            var inventory = new Game().With(new NamesBalancingData { NameId = "MainHand", DatabaseId = 7 }).Inventory;
            var loot = new List<InventoryData> { Item("1", 55, InventorySubType.Orb, 4), Item("2", 9, InventorySubType.MainHand), Item("3", 20, InventorySubType.Gold, 10), Item("4", 8, InventorySubType.OffHand) };

            // Factors per subtype: 1.5 for orbs, 2 for main hand and gold, and 1 for off hand.
            inventory.ModifyLoot(ref loot, new List<KeyValuePair<InventorySubType, float>> { new KeyValuePair<InventorySubType, float>(InventorySubType.Orb, 1.5f), new KeyValuePair<InventorySubType, float>(InventorySubType.MainHand, 2), new KeyValuePair<InventorySubType, float>(InventorySubType.Gold, 2), new KeyValuePair<InventorySubType, float>(InventorySubType.OffHand, 1) });

            // Stack values are multiplied (orb 4 × 1.5 = 6, gold 10 × 2 = 20). The originals of
            // the other items keep value 1, and two new single items are appended.
            Assert.Equal(new[] { 6, 1, 20, 1, 1, 1 }, loot.Select(item => item.Value));
            // Both appended items take name 7, the database id of the "MainHand" names row.
            Assert.Equal(new[] { 7, 7 }, loot.Skip(4).Select(item => item.Name));
        }

        [Fact]
        public void LootItemsAreCreatedByName()
        {
            var inventory = new Game().With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 }).Inventory;

            // The content name is resolved through the names rows to 1001, and Type comes from the
            // subtype; an unknown name gives null.
            Assert.Equal(new InventoryData { Id = "x", Name = 1001, Type = (int)InventoryType.Hands, Subtype = (int)InventorySubType.MainHand, Value = 2 }, inventory.CreateLootItem(InventorySubType.MainHand, "Sword", 2, "x"));
            Assert.Null(inventory.CreateLootItem(InventorySubType.MainHand, "Axe", 1));
        }

        [Fact]
        public void EquippedEntriesResolveToInventoryItemsAndMasterySumsSkillsAndSpirits()
        {
            var inventory = new Game().Inventory;
            var sword = Item("1", 9, InventorySubType.MainHand, 5);
            var spirit = Item("2", 8, InventorySubType.Spirit, 2);
            var items = new List<InventoryData> { sword, spirit, Item("3", 7, InventorySubType.Passive, 3) };
            var character = new CharacterData
            {
                EquippedItems = new Dictionary<InventorySubType, string> { { InventorySubType.MainHand, "1" }, { InventorySubType.Boots, "missing" } },
                EquippedSpirits = new Dictionary<SpiritSlot, string> { { SpiritSlot.PowerSpirit, "2" }, { SpiritSlot.AegisSpirit, "missing" } }
            };

            // Entries that point at an id missing from the inventory are dropped, and only
            // resolved slots remain.
            Assert.Equal(new Dictionary<InventorySubType, InventoryData> { { InventorySubType.MainHand, sword } }, inventory.GetEquippedItemsAsInventoryData(character, items));
            Assert.Equal(new Dictionary<SpiritSlot, InventoryData> { { SpiritSlot.PowerSpirit, spirit } }, inventory.GetEquippedSpiritsAsInventoryData(character, items));
            // A character with no equipped items yields null rather than an empty dictionary.
            Assert.Null(inventory.GetEquippedItemsAsInventoryData(new CharacterData(), items));
            // Mastery is 2 + 3 = 5 from the spirit and the passive; the main-hand sword's value of
            // 5 is not counted.
            Assert.Equal(5, inventory.GetMasteryFromInventory(items));
        }
    }
}
