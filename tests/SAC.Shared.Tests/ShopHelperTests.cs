/*
 * Checks the shop pricing and offer-availability rules through the Shop object that each new Game
 * exposes. Offers and characters are built inline, and Game.With registers categories or offers a
 * test needs the shop to find. The Bought helper records a past purchase, which the
 * discount-cooldown, price-growth and sold-out checks read back. Times are given relative to
 * Game.Now so that each case falls inside or outside a window.
 */
using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;
using Price = System.Collections.Generic.KeyValuePair<SAC.Shared.Enums.InventorySubType, float>;

namespace SAC.Shared.Tests
{
    public class ShopHelperTests
    {
        /// <summary>
        /// An empty inventory, passed wherever a method asks for one, so requirement checks see no
        /// items.
        /// </summary>
        private static readonly List<InventoryData> Inventory = new List<InventoryData>();

        /// <summary>
        /// Builds a Knight whose stats hold one entry for the given offer name in both purchase
        /// records: the sale record keeps a timestamp, and the shop record keeps a purchase count
        /// and a timestamp.
        /// </summary>
        private static CharacterData Bought(string offer, long saleTimestamp = 0, int count = 0, long timestamp = 0)
        {
            return new CharacterData
            {
                CharacterId = "Knight",
                CharacterStatsData = new CharacterStatsData { BoughtSaleOffer = new Dictionary<string, long> { { offer, saleTimestamp } }, BoughtShopOffer = new Dictionary<string, KeyValuePair<int, long>> { { offer, new KeyValuePair<int, long>(count, timestamp) } } }
            };
        }

        [Fact]
        public void PriceOfAnOfferWithAPercentageDiscountIsFloored()
        {
            var offer = new ShopOfferBalancingData { NameId = "Offer", Price = new Price(InventorySubType.Gold, 99), DiscountPercentagePrice = 0.5f };

            // The default base price and the -1 argument leave the offer's own Price in use, so
            // only the percentage discount changes it.
            var price = new Game().Shop.GetPrice(new CharacterData { CharacterStatsData = new CharacterStatsData() }, Inventory, offer, default, -1, out var usedDiscount);

            // 99 × 0.5 = 49.5, which must come back as 49 Gold.
            Assert.Equal(new Price(InventorySubType.Gold, 49), price);
            Assert.True(usedDiscount);
        }

        [Fact]
        public void DiscountNeedsItsRequirementsTimeWindowAndNoCooldown()
        {
            var shop = new Game().Shop;
            var character = Bought("Other");
            // Uses the offer's own Price as the base price, so each case below depends only on the
            // offer's discount fields.
            bool Discount(ShopOfferBalancingData offer, CharacterData buyer, out Price price) => shop.IsDiscountAvailable(buyer, Inventory, offer, offer.Price, out price);

            // With both a fixed DiscountPrice and a percentage set, the fixed price is expected to
            // win, including its different currency.
            var fixedPrice = new ShopOfferBalancingData { NameId = "Offer", Price = new Price(InventorySubType.Gold, 99), DiscountPrice = new Price(InventorySubType.Diamond, 5), DiscountPercentagePrice = 0.5f };
            Assert.True(Discount(fixedPrice, character, out var price));
            Assert.Equal(new Price(InventorySubType.Diamond, 5), price);
            // RealMoney prices are not floored: 9.5 × 0.5 must stay 4.75.
            var realMoney = new ShopOfferBalancingData { NameId = "Offer", Price = new Price(InventorySubType.RealMoney, 9.5f), DiscountPercentagePrice = 0.5f };
            Assert.True(Discount(realMoney, character, out price));
            Assert.Equal(4.75f, price.Value);

            // A percentage of 1 counts as no discount, and the returned price stays the base 99.
            Assert.False(Discount(new ShopOfferBalancingData { NameId = "Offer", Price = new Price(InventorySubType.Gold, 99), DiscountPercentagePrice = 1 }, character, out price));
            Assert.Equal(99, price.Value);
            // The discount window starts 100 and ends 200 ahead of now, so it is not yet open.
            var later = new ShopOfferBalancingData { NameId = "Offer", DiscountPercentagePrice = 0.5f, DiscountStartDateTime = Game.Now + 100, DiscountEndDateTime = Game.Now + 200 };
            Assert.False(Discount(later, character, out _));
            // The time left is expected to count towards the window's end, about 200, even before
            // the window opens; the lower bound leaves slack for the clock.
            Assert.InRange(shop.GetDiscountTimeLeft(later), 170, 200);
            // A requirement of character level higher than 5 fails for the Bought character, which
            // sets no level.
            Assert.False(Discount(new ShopOfferBalancingData { NameId = "Offer", DiscountPercentagePrice = 0.5f, DiscountRequirements = RequirementServiceTests.Req(RequirementType.CharacterLevel, RequirementCompareType.Higher, "5") }, character, out _));

            // Bought 60 ago, the offer is still inside its cooldown of 10; bought 11 × 60 ago, it
            // is past it, so the discount is offered again.
            var cooldown = new ShopOfferBalancingData { NameId = "Offer", DiscountPercentagePrice = 0.5f, DiscountCooldown = 10 };
            Assert.False(Discount(cooldown, Bought("Offer", Game.Now - 60), out _));
            Assert.True(Discount(cooldown, Bought("Offer", Game.Now - 11 * 60), out _));
        }

        [Fact]
        public void PriceGrowsWithPurchasesAndRefreshes()
        {
            var shop = new Game().Shop;
            var offer = new ShopOfferBalancingData { NameId = "Offer", Price = new Price(InventorySubType.Gold, 100), AmountPriceFactor = 0.1f, RestockPriceFactor = 0.5f };

            // Three earlier purchases with an AmountPriceFactor of 0.1 give 100 × (1 + 0.1 × 3) =
            // 130.
            Assert.Equal(130, shop.GetPurchaseAmountDependendPrice(Bought("Offer", count: 3).CharacterStatsData, offer).Value);
            // Stats with no record of the offer keep the base price of 100.
            Assert.Equal(100, shop.GetPurchaseAmountDependendPrice(new CharacterStatsData(), offer).Value);
            // With no purchases recorded, the argument 4 raises 100 to 300, which matches 100 × (1
            // + 0.5 × 4) from the RestockPriceFactor; no discount is used.
            Assert.Equal(300, shop.GetPrice(Bought("Offer"), Inventory, offer, default, 4, out var usedDiscount).Value);
            Assert.False(usedDiscount);
            // An offer without its own Price takes the base price passed in, here 7 Diamonds.
            Assert.Equal(new Price(InventorySubType.Diamond, 7), shop.GetPrice(Bought("Offer"), Inventory, new ShopOfferBalancingData { NameId = "Loot" }, new Price(InventorySubType.Diamond, 7), -1, out _));
        }

        [Fact]
        public void VendorOfferIsSoldOutUntilItsCategoryRestocks()
        {
            // Registers one category of Vendor type and one of Currency type; "Gems" in the last
            // case is never registered.
            var shop = new Game().With(new ShopCategoryBalancingData { NameId = "EquipmentMerchant", ShopCategoryType = ShopCategoryType.Vendor }, new ShopCategoryBalancingData { NameId = "ArenaShop", ShopCategoryType = ShopCategoryType.Currency }).Shop;
            // Gives the character one purchase at the given time and puts both categories' restock
            // timers 100 before now.
            CharacterData Restocked(long boughtAt)
            {
                var character = Bought("Offer", count: 1, timestamp: boughtAt);
                character.Timers = new Dictionary<TimerType, long> { { TimerType.EquipmentMerchantRestockTimer, Game.Now - 100 }, { TimerType.ArenaShopRestockTimer, Game.Now - 100 } };
                return character;
            }

            // Bought after the vendor's last restock, the offer is sold out; bought before it, at
            // 200 ago, it is available again.
            Assert.True(shop.IsShopOfferSoldOut(Restocked(Game.Now - 50), new ShopOfferBalancingData { NameId = "Offer", CategoryId = "EquipmentMerchant" }));
            Assert.False(shop.IsShopOfferSoldOut(Restocked(Game.Now - 200), new ShopOfferBalancingData { NameId = "Offer", CategoryId = "EquipmentMerchant" }));
            // The same recent purchase does not sell out an offer in the Currency category or in
            // an unknown category.
            Assert.False(shop.IsShopOfferSoldOut(Restocked(Game.Now - 50), new ShopOfferBalancingData { NameId = "Offer", CategoryId = "ArenaShop" }));
            Assert.False(shop.IsShopOfferSoldOut(Restocked(Game.Now - 50), new ShopOfferBalancingData { NameId = "Offer", CategoryId = "Gems" }));
        }

        [Fact]
        public void SpecialOfferIsValidWithinItsTimePurchaseLimitAndCharacter()
        {
            var shop = new Game().Shop;
            var knight = new CharacterData { CharacterId = "Knight", Level = 10 };
            // Checks validity for the level-10 Knight with empty VIP data and no other special
            // offers.
            bool Valid(SpecialOfferBalancingData offer, SpecialOfferData data) => shop.IsSpecialOfferValid(offer, knight, Inventory, data, new PlayerVipData(), new Dictionary<string, SpecialOfferData>(), shop, 0);
            // A character-bound offer that may be bought twice within a 60-minute duration.
            var duration = new SpecialOfferBalancingData { NameId = "SO", AllowedTimesOfPurchase = 2, DurationInMinutes = 60, CharacterBound = true };
            // Builds an offer shown for the next hour to characters of at least the given level.
            SpecialOfferBalancingData Window(string level) => new SpecialOfferBalancingData { AllowedTimesOfPurchase = 1, DisplayStartTimestamp = Game.Now, DisplayEndTimestamp = Game.Now + 3600, DisplayRequirements = RequirementServiceTests.Req(RequirementType.CharacterLevel, RequirementCompareType.HigherOrEqual, level) };

            // One of two purchases used, 60 into the hour, for the same character: valid. Using
            // both purchases, letting the full 3600 pass, or belonging to another character each
            // makes it invalid.
            Assert.True(Valid(duration, new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 60, OffersBoughtThisDuration = 1, Character = "Knight" }));
            Assert.False(Valid(duration, new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 60, OffersBoughtThisDuration = 2 }));
            Assert.False(Valid(duration, new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 3600 }));
            Assert.False(Valid(duration, new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 60, Character = "Mage" }));
            // Level 10 meets a minimum of 10 but not one of 11.
            Assert.True(Valid(Window("10"), new SpecialOfferData()));
            Assert.False(Valid(Window("11"), new SpecialOfferData()));
            // A display window that ends exactly now already counts as over.
            Assert.False(shop.IsSpecialOfferDataCurrentlyActiveByTime(new SpecialOfferData(), new SpecialOfferBalancingData { DisplayStartTimestamp = Game.Now - 60, DisplayEndTimestamp = Game.Now }));
            // Character-bound offers are keyed by name and character, joined with an underscore;
            // other offers use their name alone.
            Assert.Equal(("SO_Knight", "Window"), (shop.GetKeyForSpecialOfferData(duration, "Knight"), shop.GetKeyForSpecialOfferData(new SpecialOfferBalancingData { NameId = "Window" }, "Knight")));
        }

        [Fact]
        public void SpecialOfferDurationRestartsOnlyAfterItEnded()
        {
            var shop = new Game().Shop;
            var offer = new SpecialOfferBalancingData { NameId = "SO", DurationInMinutes = 60 };
            // Starts from an activation at the given time, with an empty character and no other
            // special offers.
            bool Restart(SpecialOfferBalancingData balancing, long activatedAt) => shop.CanSpecialOfferDurationBeStarted(new SpecialOfferData { OfferActivationTimeStamp = activatedAt }, balancing, new CharacterData(), Inventory, new PlayerVipData(), null, shop, 0);

            // One second past the 60-minute duration, a new duration may begin; 60 into it, it may
            // not.
            Assert.True(Restart(offer, Game.Now - 3601));
            Assert.False(Restart(offer, Game.Now - 60));
            // A display end only 60 ahead prevents a restart, and so does an offer without a
            // duration.
            Assert.False(Restart(new SpecialOfferBalancingData { DurationInMinutes = 60, DisplayEndTimestamp = Game.Now + 60 }, Game.Now - 3601));
            Assert.False(Restart(new SpecialOfferBalancingData(), Game.Now - 3601));
        }

        [Fact]
        public void DurationOfferIsValidWithoutEvaluatingItsOwnSeriesRequirement()
        {
            // The offer is part of "Series" and also requires a special offer of that series to be
            // active, so its display requirement points back at itself.
            var offer = new SpecialOfferBalancingData { NameId = "SO", PartOfSeries = "Series", AllowedTimesOfPurchase = 1, DurationInMinutes = 60, DisplayRequirements = RequirementServiceTests.Req(RequirementType.SOWithSeriesIsActive, RequirementCompareType.None, "Series") };
            var shop = new Game().With(offer).Shop;
            var offerData = new SpecialOfferData { OfferActivationTimeStamp = Game.Now - 60 };

            // While its own duration runs, the offer must be valid despite that self-referring
            // requirement.
            Assert.True(shop.IsSpecialOfferValid(offer, new CharacterData(), Inventory, offerData, new PlayerVipData(), new Dictionary<string, SpecialOfferData> { { "SO", offerData } }, shop, 0));
        }
    }
}
