/*
 * Checks the balancing and inventory models on their own. It covers how event and login reward
 * dates become Unix timestamps and how a dungeon's numbered fields become one setting per
 * difficulty tier. It also checks that copies stay apart from their source, and which fields
 * InventoryData equality and its type rules follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class BalancingDataTests
    {
        [Fact]
        public void EventStartDateIsReadAsUtcMidnight()
        {
            // 86400 is one day of seconds after the epoch, so the string is read day first, and
            // the surrounding spaces are expected to be trimmed.
            long Start(string date) => new EventBalancingData { StartDate = date }.StartDateUnixTimestamp();

            Assert.Equal(86400, Start(" 02.01.1970 "));
            // 1700006400 is a whole multiple of 86400, so the 18:00 part is dropped and midnight
            // UTC of that day comes back.
            Assert.Equal(1700006400, Start("15.11.2023 18:00"));
            // Too few parts or a part that is not a number gives 0, while a day that parses but
            // cannot exist is expected to throw.
            Assert.Equal(0, Start("15.11"));
            Assert.Equal(0, Start("x.11.2023"));
            Assert.Throws<ArgumentOutOfRangeException>(() => Start("32.01.2023"));
        }

        [Fact]
        public void DailyLoginRewardActiveAtIsReadAsMidnight()
        {
            long ActiveAt(string date) => new DailyLoginRewardBalancingData { ActiveAt = date }.ActiveAtUnixTimestamp();

            // Read like the event start date: day first, with the time of day dropped.
            Assert.Equal(86400, ActiveAt("02.01.1970"));
            Assert.Equal(1700006400, ActiveAt("15.11.2023 18:00"));
            // Without dots, or with a year that is not a number, the result is 0.
            Assert.Equal(0, ActiveAt("15 11"));
            Assert.Equal(0, ActiveAt("15.11.year"));
        }

        [Fact]
        public void DungeonHasOneSettingPerDifficultyTier()
        {
            // Only the tier 1 and 4 unlock levels, the tier 6 stages and the tier 2 loot previews
            // are set, so each numbered field can be seen landing in its own tier.
            var dungeon = new DungeonBalancingData { NameId = "Crypt", Chances = 3, UnlockLevel1 = 10, UnlockLevel4 = 40, Stages6 = new List<string> { "Boss" }, LootPreviews2 = new Dictionary<string, string> { { "Gold", "Icon" } } };

            var settings = dungeon.GetDungeonDifficultySettings();

            Assert.Equal(Enumerable.Range(1, 6), settings.Keys);
            Assert.All(settings, setting => Assert.Equal((setting.Key, "Crypt", 3), (setting.Value.Difficulty, setting.Value.DungeonNameId, setting.Value.DungeonChances)));
            // An unlock level that is not set reads as 0, and stages that are not set read as
            // null.
            Assert.Equal((10, 40, 0), (settings[1].UnlockLevel, settings[4].UnlockLevel, settings[5].UnlockLevel));
            // The same instance is expected, so the settings share the dungeon's lists rather than
            // copies of them.
            Assert.Same(dungeon.Stages6, settings[6].Stages);
            Assert.Same(dungeon.LootPreviews2, settings[2].LootPreviews);
            Assert.Null(settings[3].Stages);
        }

        [Fact]
        public void CopiesLeaveTheOriginalAlone()
        {
            var loot = new LootBalancingData { NameId = "Loot", Value = 5, Requirement = new List<Requirement> { new Requirement() } };
            // Changing the copy's value and adding to its requirement list leave the original at 5
            // with one requirement, so the list is copied too; a null list stays null.
            var copy = loot.GetDeepCopy();
            copy.Value = 9;
            copy.Requirement.Add(new Requirement());
            Assert.Equal(("Loot", 5, 1), (copy.NameId, loot.Value, loot.Requirement.Count));
            Assert.Null(new LootBalancingData().GetDeepCopy().Requirement);

            var monster = new MonsterSetupData();
            // CopyFrom fills an existing object with the unit name, spawn type and spawn chance.
            monster.CopyFrom(new MonsterSetupData { UnitName = "Goblin", SpawnType = SpawnType.MustSpawn, SpawnChance = 25 });
            Assert.Equal(("Goblin", SpawnType.MustSpawn, 25), (monster.UnitName, monster.SpawnType, monster.SpawnChance));
        }

        [Fact]
        public void InventoryEntriesAreEqualOnlyInEveryField()
        {
            var item = new InventoryData { Id = "1", Name = 2, Type = 3, Subtype = 4, Value = 5, FusionXp = 6, WeaponSkill = 7 };

            // An entry built from another by the copy constructor compares equal to it.
            Assert.Equal(item, new InventoryData(item));
            // The hash matches that of an entry sharing only the Id, so it does not follow the
            // other fields, while equality fails on a different FusionXp or Id.
            Assert.Equal(item.GetHashCode(), new InventoryData { Id = "1" }.GetHashCode());
            Assert.NotEqual(item, new InventoryData(item) { FusionXp = 0 });
            Assert.NotEqual(item, new InventoryData(item) { Id = "2" });
        }

        [Fact]
        public void InventoryEntryRulesFollowTypeAndSubtype()
        {
            // Casts the enum values into the int fields that InventoryData stores.
            InventoryData Of(InventoryType type, InventorySubType subtype = InventorySubType.None) => new InventoryData { Type = (int)type, Subtype = (int)subtype };

            Assert.True(Of(InventoryType.Resources).IsStackable());
            Assert.True(Of(InventoryType.Consumable).IsStackable());
            Assert.True(Of(InventoryType.Vote).IsStackable());
            // For Custom and Currency a subtype is given: CompanionDice and Gold entries are
            // expected to stack.
            Assert.True(Of(InventoryType.Custom, InventorySubType.CompanionDice).IsStackable());
            Assert.True(Of(InventoryType.Currency, InventorySubType.Gold).IsStackable());
            Assert.True(Of(InventoryType.Hands).IsEquipment());
            Assert.True(Of(InventoryType.Spirit).IsEquipment());
            Assert.True(Of(InventoryType.Jewelry).IsEquipment());
            // Resources may be removed at zero, but votes are kept.
            Assert.True(Of(InventoryType.Resources).IsRemovableIfEmpty());
            Assert.False(Of(InventoryType.Vote).IsRemovableIfEmpty());
            Assert.True(Of(InventoryType.Hands).IsDisplayedInInventory());
            Assert.False(Of(InventoryType.Quest).IsDisplayedInInventory());
            // Memory resources are kept out of the inventory display, like quest items.
            Assert.False(Of(InventoryType.Resources, InventorySubType.Memory).IsDisplayedInInventory());
        }
    }
}
