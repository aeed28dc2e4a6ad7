/*
 * Exercises the requirement service on each path it offers. There is a filter over weighted
 * balancing entries, with and without a stage. The character path covers numbers, history and
 * inventory, the shop path adds VIP data, offers, a shop helper and the last purchase time, and a
 * separate VIP check reads the tier of the diamonds bought. Req builds the one-element requirement
 * lists used here and in the loot tests, and dates are set relative to Game.Now in whole days,
 * minutes or hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;
using Compare = SAC.Shared.Enums.RequirementCompareType;
using Type = SAC.Shared.Enums.RequirementType;

namespace SAC.Shared.Tests
{
    public class RequirementServiceTests
    {
        /// <summary>
        /// Wraps one requirement in a list, the form every requirement-checking call takes.
        /// </summary>
        internal static List<Requirement> Req(Type type, Compare compare, string value)
        {
            return new List<Requirement> { new Requirement { RequirementType = type, RequirementCompareType = compare, RequirementValue = value } };
        }

        [Fact]
        public void KeepsOnlyTheEntriesWhoseRequirementsTheCharacterMeets()
        {
            var chests = new Dictionary<ChestBalancingData, int>
            {
                { new ChestBalancingData { NameId = "Low", Requirement = Req(Type.CharacterLevel, Compare.HigherOrEqual, "5") }, 1 },
                { new ChestBalancingData { NameId = "High", Requirement = Req(Type.CharacterLevel, Compare.HigherOrEqual, "20") }, 1 },
                { new ChestBalancingData { NameId = "Free" }, 1 }
            };

            // A level-10 character keeps "Low" (at least 5), loses "High" (at least 20), and keeps
            // "Free", which has no requirement.
            var kept = new Game().Requirements.GetBalancingDataThatFullfillRequirements(chests, new CharacterData { Level = 10 }, new List<InventoryData>());

            // The kept entries come back in their original order.
            Assert.Equal(new[] { "Low", "Free" }, kept.Keys.Select(chest => chest.NameId));
        }

        [Fact]
        public void NumbersCompareTheCharactersValueAgainstTheConfiguredOne()
        {
            var requirements = new Game().Requirements;
            // The character's level 10 is the left operand, so Lower with "11" means 10 < 11.
            bool Level(Compare compare, string value) => requirements.IsRequirementFulfilled(Req(Type.CharacterLevel, compare, value), new CharacterData { Level = 10 }, null);

            Assert.True(Level(Compare.Equal, "10"));
            Assert.False(Level(Compare.Higher, "10"));
            Assert.True(Level(Compare.HigherOrEqual, "10"));
            Assert.True(Level(Compare.Lower, "11"));
            Assert.False(Level(Compare.LowerOrEqual, "9"));
            // A value that is not a number fails the check instead of throwing.
            Assert.False(Level(Compare.Equal, "ten"));
            // The None comparison is not supported for numeric rules and throws.
            Assert.Throws<NotImplementedException>(() => Level(Compare.None, "10"));
        }

        [Fact]
        public void CharacterRulesReadItsHistory()
        {
            var requirements = new Game().Requirements;
            // The times are set just past whole units: the account is 3 days and 100 s old, the
            // last shop visit was 2 days and 600 s ago, and the last gacha was 90 s ago.
            var character = new CharacterData
            {
                CharacterId = "Knight", ChampionLevel = 2, CreationTime = Game.Now - 3 * 86400 - 100,
                CharacterStatsData = new CharacterStatsData
                {
                    OpenedGacha = new Dictionary<string, int> { { "Gacha", 1 } }, BoughtSaleOffer = new Dictionary<string, long> { { "Sale", 1 } },
                    BoughtInShopCategory = new List<string> { "Category" }, AktiveEvent = new List<string> { "Event" },
                    LastShopTime = Game.Now - 2 * 86400 - 600, LastGachaTime = Game.Now - 90, UsedShop = true
                }
            };
            bool Check(Type type, Compare compare, string value) => requirements.IsRequirementFulfilled(Req(type, compare, value), character, new List<InventoryData>());

            // HasClass compares the value with CharacterId.
            Assert.True(Check(Type.HasClass, Compare.None, "Knight"));
            Assert.False(Check(Type.HasClass, Compare.None, "Mage"));
            Assert.True(Check(Type.ChampionLevel, Compare.Equal, "2"));
            Assert.True(Check(Type.OpenedGacha, Compare.None, "Gacha"));
            Assert.False(Check(Type.NotOpenedGacha, Compare.None, "Gacha"));
            Assert.True(Check(Type.BoughtOffer, Compare.None, "Sale"));
            Assert.True(Check(Type.NotBoughtOffer, Compare.None, "Other"));
            Assert.True(Check(Type.BoughtInCategory, Compare.None, "Category"));
            Assert.False(Check(Type.UsedGacha, Compare.None, ""));
            Assert.True(Check(Type.UsedShop, Compare.None, ""));
            // The shop visit and account age are counted in whole days, so the extra 600 s and 100
            // s do not push them to 3 and 4.
            Assert.True(Check(Type.LastShopTime, Compare.Equal, "2"));
            Assert.True(Check(Type.LastGachaTime, Compare.Equal, "1"));
            Assert.True(Check(Type.AccountLifeTimeInDays, Compare.Equal, "3"));
            Assert.True(Check(Type.Event, Compare.None, "Event"));
            // On this character-only path the rule holds for a name with no offer data behind it.
            Assert.True(Check(Type.SOWasActivatedBefore, Compare.None, "Offer"));
            Assert.True(requirements.IsRequirementFulfilled(Req(Type.HasPaid, Compare.Higher, "0"), new CharacterData(), null));
        }

        [Fact]
        public void InventoryRulesReadItemsCurrenciesAndItemLevels()
        {
            var requirements = new Game()
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(new EquipmentBalancingData { NameId = "Sword", RequiredLevel = 15 }).Requirements;
            // The sword resolves through its names row to an equipment row with required level 15;
            // gold is read from the Value of the gold item.
            var inventory = new List<InventoryData> { new InventoryData { Id = "1", Name = 1001, Subtype = (int)InventorySubType.MainHand }, new InventoryData { Id = "2", Subtype = (int)InventorySubType.Gold, Value = 500 } };
            var character = new CharacterData { Level = 20, EquippedItems = new Dictionary<InventorySubType, string> { { InventorySubType.MainHand, "1" }, { InventorySubType.Boots, "9" } } };
            bool Check(Type type, Compare compare, string value) => requirements.IsRequirementFulfilled(Req(type, compare, value), character, inventory);

            Assert.True(Check(Type.HaveItem, Compare.None, "Sword"));
            Assert.False(Check(Type.HaveNotItem, Compare.None, "Sword"));
            Assert.True(Check(Type.HaveNotItem, Compare.None, "Shield"));
            Assert.True(Check(Type.GoldBalance, Compare.HigherOrEqual, "500"));
            // With no diamond item in the inventory, even "at least 0" fails.
            Assert.False(Check(Type.DiamondBalance, Compare.HigherOrEqual, "0"));
            // Main-hand gap: level 20 minus the sword's 15 gives 5. With no off hand equipped, the
            // gap is the full 20.
            Assert.True(Check(Type.MainHandLvlComparedToCharLvl, Compare.Equal, "5"));
            Assert.True(Check(Type.OffHandLvlComparedToCharLvl, Compare.Equal, "20"));
            // The boots entry points at id "9", which is not in the inventory, so the check fails
            // even against 0.
            Assert.False(Check(Type.BootsLvlComparedToCharLvl, Compare.HigherOrEqual, "0"));
        }

        [Fact]
        public void StageRulesApplyOnlyWithAStage()
        {
            var requirements = new Game().Requirements;
            var entries = new Dictionary<LootBalancingData, int>
            {
                { new LootBalancingData { NameId = "Chapter", Requirement = Req(Type.Chapter, Compare.Equal, "2") }, 1 },
                { new LootBalancingData { NameId = "Stage", Requirement = Req(Type.StageLevel, Compare.Higher, "7") }, 1 },
                { new LootBalancingData { NameId = "Difficulty", Requirement = Req(Type.ChapterDifficulty, Compare.Equal, "1") }, 1 }
            };
            // Chapter 2 at stage level 7 with Veteran difficulty.
            var stage = new StageBalancingData { Chapter = 2, StageLevel = 7, Difficulty = ChapterDifficulty.Veteran };

            // Stage level 7 is not higher than 7, and Veteran compares equal to "1". Without a
            // stage, all three entries are kept, because the stage rules are not applied.
            Assert.Equal(new[] { "Chapter", "Difficulty" }, requirements.GetBalancingDataThatFullfillRequirements(entries, new CharacterData(), null, stage).Keys.Select(loot => loot.NameId));
            Assert.Equal(3, requirements.GetBalancingDataThatFullfillRequirements(entries, new CharacterData(), null).Count);
        }

        [Fact]
        public void ShopPathChecksMonthlyPayoutAndPurchasedDiamondsApart()
        {
            var requirements = new Game().Requirements;
            // The payout offer was bought 40 days ago, so the monthly payout counts as available
            // again.
            var character = new CharacterData { CharacterStatsData = new CharacterStatsData { BoughtShopOffer = new Dictionary<string, KeyValuePair<int, long>> { { "Payout", new KeyValuePair<int, long>(1, Game.Now - 40 * 86400) } } } };
            bool Shop(List<Requirement> requirement) => requirements.IsRequirementFulfilled(requirement, character, new List<InventoryData>(), new PlayerVipData { Diamonds = 50 }, null, null, 0);

            Assert.True(Shop(Req(Type.IsMonthlyPayoutAvailable, Compare.None, "Payout")));
            // The purchased diamonds come from the VIP data's 50: at least 50 passes, above 50
            // fails.
            Assert.True(Shop(Req(Type.PurchasedDiamonds, Compare.HigherOrEqual, "50")));
            Assert.False(Shop(Req(Type.PurchasedDiamonds, Compare.Higher, "50")));
        }

        [Fact]
        public void ShopPathReadsSpecialOffersSeriesAndLastPurchase()
        {
            // One special offer in series "Series" that stays active for 60 minutes after
            // activation and can be bought once.
            var game = new Game().With(new SpecialOfferBalancingData { NameId = "SO", PartOfSeries = "Series", AllowedTimesOfPurchase = 1, DurationInMinutes = 60 });
            var requirements = game.Requirements;
            var shop = game.Shop;
            // "SO" was activated 60 s ago. "Bought" has only a purchase time and no activation.
            var offers = new Dictionary<string, SpecialOfferData> { { "SO", new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 60 } }, { "Bought", new SpecialOfferData { LastBoughtTimestamp = Game.Now } } };
            // The last argument sets the last real-money purchase to 90 minutes ago.
            bool Shop(Type type, Compare compare, string value, ShopHelper shopHelper = null) => requirements.IsRequirementFulfilled(Req(type, compare, value), new CharacterData(), new List<InventoryData>(), new PlayerVipData(), offers, shopHelper, Game.Now - 90 * 60);

            Assert.True(Shop(Type.SOWasActivatedBefore, Compare.None, "SO"));
            Assert.False(Shop(Type.SOWasActivatedBefore, Compare.None, "Bought"));
            Assert.True(Shop(Type.SOWasNotActivatedBefore, Compare.None, "Other"));
            Assert.True(Shop(Type.BoughtSpecialOffer, Compare.None, "Bought"));
            Assert.False(Shop(Type.NotBoughtSpecialOffer, Compare.None, "Bought"));
            Assert.True(Shop(Type.SOWithSeriesIsActive, Compare.None, "Series", shop));
            Assert.True(Shop(Type.NoSOWithSeriesIsActive, Compare.None, "Other", shop));
            Assert.False(Shop(Type.SOWithSeriesIsActive, Compare.None, "Series"));
            // 90 minutes counts as 1 whole hour.
            Assert.True(Shop(Type.LastRealMoneyPurchaseInHours, Compare.Equal, "1"));
        }

        [Fact]
        public void VipRulesReadTheTierOfThePurchasedDiamonds()
        {
            // Tiers by diamonds purchased: 10, 100 and 500. Tier 2 allows 3 stamina refills, 2
            // skill point refreshes and 2 limited-try resets on Veteran stages.
            var requirements = new Game()
                .With(new VIPBalancingData { NameId = "1", DiamondsPurchased = 10, StaminaRefill = 1 },
                      new VIPBalancingData { NameId = "2", DiamondsPurchased = 100, StaminaRefill = 3, SkillPointRefresh = 2, RefreshLimitedTriesVeteran = 2 },
                      new VIPBalancingData { NameId = "3", DiamondsPurchased = 500 })
                .With(new StageBalancingData { NameId = "Veteran", Difficulty = ChapterDifficulty.Veteran }, new StageBalancingData { NameId = "Normal" }).Requirements;
            // 150 diamonds puts the player in tier 2; 2 refills, 2 refreshes and 1 Veteran reset
            // are already used.
            var vip = new PlayerVipData { Diamonds = 150, RefillStaminaTimestamp = new List<long> { 1, 2 }, RefreshSkillPointsTimestamp = new List<long> { 1, 2 }, ResetLimitedTriesVeteranTimestamp = new List<long> { 1 } };
            bool Vip(Type type, Compare compare, string value, string stage = null) => requirements.IsVipRequirementFulfilled(Req(type, compare, value), vip, stage);

            Assert.True(Vip(Type.IsVipLevel, Compare.Equal, "2"));
            // 3 allowed stamina refills minus 2 used leaves 1.
            Assert.True(Vip(Type.HasVipStaminaRefill, Compare.Equal, "1"));
            // 2 allowed skill point refreshes minus 2 used leaves 0, which is not above 0.
            Assert.False(Vip(Type.HasVipSkillPointsRefill, Compare.Higher, "0"));
            // On the Veteran stage, 2 allowed resets minus 1 used leaves 1. The Normal stage gets
            // no resets, so the same rule fails there.
            Assert.True(Vip(Type.HasVipResetLimitedTries, Compare.Equal, "1", "Veteran"));
            Assert.False(Vip(Type.HasVipResetLimitedTries, Compare.Equal, "1", "Normal"));
            // A non-VIP rule type is not checked by the VIP path and passes.
            Assert.True(Vip(Type.CharacterLevel, Compare.Equal, "99"));
            vip.Diamonds = 5;
            // 5 diamonds is below the first tier's 10, so there is no VIP level at all and even
            // "at least 0" fails.
            Assert.False(Vip(Type.IsVipLevel, Compare.HigherOrEqual, "0"));
        }
    }
}
