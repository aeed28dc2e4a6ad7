/*
 * Prices shop offers and judges their availability for a character. A price starts from the
 * offer's base price, raised by how often the character already bought it, or from a supplied loot
 * shop price. A fixed or percentage discount then replaces it when the requirement service, the
 * discount window and the per-offer discount cooldown all allow it; refresh offers use a separate
 * formula and never get a discount. Sold-out checks combine a category-to-restock-timer table, the
 * category's vendor type and the character's purchase record. Special offers are checked for
 * purchase count, display window or running duration, display requirements and character binding.
 */
using System;
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class ShopHelper
    {
        private readonly ILogger m_logger;
        private readonly TimeSynchronizationServiceImpl m_timingService;
        private readonly RequirementService m_requirementService;
        private readonly SacBalancingDataService m_sacBalancingDataService;

        /// <summary>
        /// Only these four categories have a restock timer; any other category id maps to
        /// TimerType.None, and offers in those categories are never sold out.
        /// </summary>
        private readonly Dictionary<string, TimerType> m_shopCategoryNameIdToTimerTypeMapping = new Dictionary<string, TimerType>
        {
            { "ConsumableMerchant", TimerType.ConsumableMerchantRestockTimer },
            { "EquipmentMerchant" , TimerType.EquipmentMerchantRestockTimer},
            { "ArenaShop" , TimerType.ArenaShopRestockTimer},
            { "AdventureShop" , TimerType.AdventureShopRestockTimer}
        };

        public ShopHelper(ILogger logger, TimeSynchronizationServiceImpl timingService, RequirementService requirementService, SacBalancingDataService sacBalancingDataService)
        {
            m_timingService = timingService;
            m_requirementService = requirementService;
            m_logger = logger;
            m_sacBalancingDataService = sacBalancingDataService;
        }


        public bool IsDiscountAvailable(CharacterData characterData, List<InventoryData> inventoryList, ShopOfferBalancingData shopOfferBalancingData)
        {
            var meetsDiscountRequirements = m_requirementService.IsRequirementFulfilled(shopOfferBalancingData.DiscountRequirements, characterData, inventoryList);
            // A discount exists when a fixed discount price is set or the percentage lies strictly
            // between 0 and 1, so 0.8 qualifies while 1 or 0 do not.
            var hasAnyDiscount = shopOfferBalancingData.DiscountPrice.Key != InventorySubType.None || (shopOfferBalancingData.DiscountPercentagePrice > 0 && shopOfferBalancingData.DiscountPercentagePrice < 1);

            // The requirement check runs before this expression and so is evaluated even when no
            // discount exists.
            return hasAnyDiscount && meetsDiscountRequirements && IsDiscoutTimeNow(shopOfferBalancingData) && !IsDiscountCooldownActive(characterData, shopOfferBalancingData);
        }

        public bool IsDiscountAvailable(CharacterData characterData, List<InventoryData> inventoryList, ShopOfferBalancingData shopOfferBalancingData, KeyValuePair<InventorySubType, float> shopOfferPrice, out KeyValuePair<InventorySubType, float> currentPrice)
        {
            var isDiscountAvailable = IsDiscountAvailable(characterData, inventoryList, shopOfferBalancingData);
            // currentPrice is always assigned: the discounted price when available, otherwise the
            // unchanged input price.
            currentPrice = isDiscountAvailable ? GetDiscountPrice(shopOfferBalancingData, shopOfferPrice) : shopOfferPrice;

            return isDiscountAvailable;
        }

        private KeyValuePair<InventorySubType, float> GetDiscountPrice(ShopOfferBalancingData shopOfferBalancingData, KeyValuePair<InventorySubType, float> offerPrice)
        {
            var discountPrice = offerPrice;

            // A fixed discount price wins over the percentage and may use a different currency
            // than the offer.
            if (shopOfferBalancingData.DiscountPrice.Key != InventorySubType.None)
            {
                discountPrice = shopOfferBalancingData.DiscountPrice;
            }
            else if (shopOfferBalancingData.DiscountPercentagePrice < 1f)
            {
                var discountedPrice = offerPrice.Value * shopOfferBalancingData.DiscountPercentagePrice;
                // Percentage discounts are floored for every currency except real money: 250 gold
                // at 0.75 gives 187.5, stored as 187, while 4.99 real money at 0.5 stays 2.495.
                discountedPrice = offerPrice.Key != InventorySubType.RealMoney ? (float)Math.Floor(discountedPrice) : discountedPrice;

                discountPrice = new KeyValuePair<InventorySubType, float>(offerPrice.Key, discountedPrice);
            }

            return discountPrice;
        }

        private bool IsDiscoutTimeNow(ShopOfferBalancingData shopOfferBalancingData)
        {
            var currentTimeStamp = m_timingService.GetCurrentTimestamp();

            // Both bounds zero means the discount has no time window and always applies.
            if (shopOfferBalancingData.DiscountStartDateTime == 0 && shopOfferBalancingData.DiscountEndDateTime == 0)
                return true;

            // Otherwise both bounds are inclusive and a zero bound still counts, so for a positive
            // current timestamp start 0 with end E applies until E, while start S with end 0 never
            // applies.
            var documentHasDiscountTimeEntries = shopOfferBalancingData.DiscountStartDateTime <= currentTimeStamp && currentTimeStamp <= shopOfferBalancingData.DiscountEndDateTime;
            if (!documentHasDiscountTimeEntries)
            {
                return false;
            }

            return true;
        }

        public long GetDiscountTimeLeft(ShopOfferBalancingData shopOfferBalancingData)
        {
            var currentTimeStamp = m_timingService.GetCurrentTimestamp();
            // Negative once the window has ended, and also for offers without a window, whose end
            // is 0.
            return shopOfferBalancingData.DiscountEndDateTime - currentTimeStamp;
        }

        public bool IsDiscountCooldownActive(CharacterData characterData, ShopOfferBalancingData shopOfferBalancingData)
        {
            // Cooldowns between -1 and 1 exclusive count as no cooldown at all.
            if (Math.Abs(shopOfferBalancingData.DiscountCooldown) < 1)
                return false;

            // DiscountCooldown is scaled by 60 and compared with the elapsed seconds below:
            // cooldown 10 gives 600, so a purchase 200 seconds ago keeps the cooldown active until
            // 600 seconds have passed.
            return GetCurrentDiscountCooldownLeft(characterData, shopOfferBalancingData) < (shopOfferBalancingData.DiscountCooldown * 60);
        }

        /// <summary>
        /// Returns the time elapsed since the character bought this offer, found in BoughtSaleOffer
        /// under the offer NameId; with no recorded purchase it returns the full cooldown, which
        /// IsDiscountCooldownActive treats as expired. characterData itself must not be null.
        /// </summary>
        public float GetCurrentDiscountCooldownLeft(CharacterData characterData, ShopOfferBalancingData shopOfferBalancingData)
        {
            var currentTimeStamp = m_timingService.GetCurrentTimestamp();
            var currentDiscountCooldownLeft = shopOfferBalancingData.DiscountCooldown * 60f;
            if (characterData.CharacterStatsData != null && characterData.CharacterStatsData.BoughtSaleOffer != null && characterData.CharacterStatsData.BoughtSaleOffer.Count > 0)
            {
                if (characterData.CharacterStatsData.BoughtSaleOffer.TryGetValue(shopOfferBalancingData.NameId, out long boughtAtTimestamp))
                {
                    // The FromSeconds round trip yields the plain difference, e.g. now 5000 and
                    // bought at 4400 give 600.
                    currentDiscountCooldownLeft = (float)TimeSpan.FromSeconds(currentTimeStamp - boughtAtTimestamp).TotalSeconds;
                }
            }

            return currentDiscountCooldownLeft;
        }

        public KeyValuePair<InventorySubType, float> GetPurchaseAmountDependendPrice(CharacterStatsData characterStatsData, ShopOfferBalancingData shopOfferBalancingData)
        {
            if (shopOfferBalancingData == null)
            {
                // The default pair has a zero value and the enum's default currency.
                return default;
            }

            var priceIncreaseValue = 0;
            // characterStatsData must not be null, since it is dereferenced here.
            if (characterStatsData.BoughtShopOffer != null)
            {
                // The pair's key is the purchase count; an offer not yet bought leaves the default
                // pair, whose count 0 adds nothing.
                characterStatsData.BoughtShopOffer.TryGetValue(shopOfferBalancingData.NameId, out var boughtOffer);
                var amountPurchaseFactor = boughtOffer.Key * shopOfferBalancingData.AmountPriceFactor;
                var priceValue = shopOfferBalancingData.Price.Value;
                // Each earlier purchase adds AmountPriceFactor times the base price: 3 purchases,
                // factor 0.5 and price 100 add 150, for 250 in total; the increase and the base
                // are each truncated to int.
                priceIncreaseValue = (int)(amountPurchaseFactor * priceValue);
            }

            return new KeyValuePair<InventorySubType, float>(shopOfferBalancingData.Price.Key, (int)shopOfferBalancingData.Price.Value + priceIncreaseValue);
        }

        public KeyValuePair<InventorySubType, float> GetPrice(CharacterData characterData, List<InventoryData> inventoryList, ShopOfferBalancingData shopOfferBalancingData, KeyValuePair<InventorySubType, float> lootShopPrice, int refreshFriendCharacterAmount, out bool usedDiscount)
        {
            // When offer is a refresh shop offer (RefreshFriendCharacterAmount != -1) calculate the price differently and do NOT use this value for discount calculation

            if (refreshFriendCharacterAmount != -1)
            {
                // The refresh price grows linearly with refreshFriendCharacterAmount: price 50,
                // factor 0.2 and 3 refreshes give 50 + 50 × 0.2 × 3 = 80, without truncation or
                // discount.
                var refreshPrice = shopOfferBalancingData.Price.Value + shopOfferBalancingData.Price.Value * shopOfferBalancingData.RestockPriceFactor * refreshFriendCharacterAmount;
                var refreshPriceKeyValuePair = new KeyValuePair<InventorySubType, float>(shopOfferBalancingData.Price.Key, refreshPrice);
                usedDiscount = false;
                return refreshPriceKeyValuePair;
            }

            // An offer without its own price currency takes the supplied loot shop price, and only
            // offers with their own currency get the purchase-count increase.
            var price = shopOfferBalancingData.Price.Key != InventorySubType.None ? GetPurchaseAmountDependendPrice(characterData.CharacterStatsData, shopOfferBalancingData) : lootShopPrice;
            // The discount overload overwrites price through its out parameter and reports whether
            // the discount was used.
            usedDiscount = IsDiscountAvailable(characterData, inventoryList, shopOfferBalancingData, price, out price);

            return price;
        }

        public bool IsShopOfferSoldOut(CharacterData characterData, ShopOfferBalancingData shopOfferBalancingData)
        {
            var shopCategoryTimerType = ShopCategoryNameIdToTimerType(shopOfferBalancingData.CategoryId);
            if (shopCategoryTimerType == TimerType.None) // shop category has no restock timer -> offer can't be sold out
            {
                return false;
            }

            if (!IsVendorShopOffer(shopOfferBalancingData)) // shop offer is NOT a vendor offer -> offer can't be sold out
            {
                return false;
            }

            // A character without a timer entry for the category cannot be sold out.
            if (!characterData.Timers.TryGetValue(shopCategoryTimerType, out var restockTimerTimestamp))
                return false;

            var boughtOffer = new KeyValuePair<int, long>();
            var hasBoughtAnyAmount = characterData.CharacterStatsData.BoughtShopOffer != null && characterData.CharacterStatsData.BoughtShopOffer.TryGetValue(shopOfferBalancingData.NameId, out boughtOffer);
            if (!hasBoughtAnyAmount)
                return false;

            // Sold out means the last purchase timestamp is later than the restock timestamp:
            // restock at 1000 and purchase at 1200 is sold out, and a later restock at 1500 makes
            // it available again.
            return restockTimerTimestamp < boughtOffer.Value;
        }

        public bool IsVendorShopOffer(ShopOfferBalancingData shopOfferBalancingData)
        {
            // The category id doubles as the balancing data name id; an unknown category is not a
            // vendor.
            var shopCategoryBalancingData = m_sacBalancingDataService.GetBalancingData<ShopCategoryBalancingData>(shopOfferBalancingData.CategoryId);

            return shopCategoryBalancingData != null && shopCategoryBalancingData.ShopCategoryType == ShopCategoryType.Vendor;
        }

        public bool IsSpecialOfferValid(SpecialOfferBalancingData specialOfferBalancingData, CharacterData characterData, List<InventoryData> inventoryList, SpecialOfferData specialOfferData, PlayerVipData playerVipData, Dictionary<string, SpecialOfferData> specialOfferDatas, ShopHelper shopHelper, long lastRealMoneyPurchaseTimestamp)
        {
            // With AllowedTimesOfPurchase 2 the offer is valid after 0 or 1 purchases in the
            // current duration and invalid after 2.
            var canSpecialOfferProduktBuyedThisDuration = specialOfferData.OffersBoughtThisDuration < specialOfferBalancingData.AllowedTimesOfPurchase;
            if (!canSpecialOfferProduktBuyedThisDuration)
            {
                return false;
            }

            var isSpecialOfferCurrentlyActive = IsSpecialOfferDataCurrentlyActiveByTime(specialOfferData, specialOfferBalancingData);
            if (!isSpecialOfferCurrentlyActive)
            {
                return false;
            }

            // Display requirements are evaluated and enforced here only for offers with a fixed
            // display window.
            var isSpecialOfferByTimeActive = specialOfferBalancingData.DisplayStartTimestamp > 0 && specialOfferBalancingData.DisplayEndTimestamp > 0;
            if (isSpecialOfferByTimeActive && !m_requirementService.IsRequirementFulfilled(specialOfferBalancingData.DisplayRequirements, characterData, inventoryList, playerVipData, specialOfferDatas, shopHelper, lastRealMoneyPurchaseTimestamp))
            {
                return false;
            }

            var isSpecialOfferDataCharacterBound = specialOfferBalancingData.CharacterBound;
            var specialOfferCharacter = specialOfferData.Character;
            // Binding is only checked when the offer data names a character; a bound offer with an
            // empty character passes for anyone.
            if (isSpecialOfferDataCharacterBound && !string.IsNullOrEmpty(specialOfferCharacter))
            {
                if (!string.Equals(characterData.CharacterId, specialOfferCharacter))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsSpecialOfferDataCurrentlyActiveByTime(SpecialOfferData specialOfferData, SpecialOfferBalancingData specialOfferBalancingData)
        {
            var isActive = true;
            var currentTimestamp = m_timingService.GetCurrentTimestamp();

            // With both display bounds set, the offer is active from start inclusive to end
            // exclusive, regardless of its activation time.
            if (specialOfferBalancingData.DisplayStartTimestamp > 0 && specialOfferBalancingData.DisplayEndTimestamp > 0)
            {
                if (specialOfferBalancingData.DisplayStartTimestamp > currentTimestamp ||
                    specialOfferBalancingData.DisplayEndTimestamp <= currentTimestamp)
                {
                    isActive = false;
                }
            }
            else
            {
                // Otherwise the offer runs for DurationInMinutes after its activation timestamp
                // and is inactive from that moment on; this branch also serves offers with only
                // one display bound set.
                var specialOfferDateTime = m_timingService.GetDateTimeFromTimestamp(specialOfferData.OfferActivationTimeStamp).AddMinutes(specialOfferBalancingData.DurationInMinutes);
                if (!(currentTimestamp < m_timingService.GetTimestamp(specialOfferDateTime)))
                {
                    isActive = false;
                }
            }


            return isActive;
        }

        public bool CanSpecialOfferDurationBeStarted(SpecialOfferData specialOfferData, SpecialOfferBalancingData specialOfferBalancingData, CharacterData characterData, List<InventoryData> inventoryList, PlayerVipData playerVipData, Dictionary<string,SpecialOfferData> specialOfferDatas, ShopHelper shopHelper, long lastRealMoneyPurchaseTimestamp)
        {
            // Any single display bound rules out starting a new duration, unlike the both-bounds
            // test in the two methods above, and so does a duration of zero or less.
            var isSpecialOfferByTimeActive = specialOfferBalancingData.DisplayStartTimestamp > 0 || specialOfferBalancingData.DisplayEndTimestamp > 0;
            var hasSpecialOfferFixedDuration = specialOfferBalancingData.DurationInMinutes > 0;
            if (!hasSpecialOfferFixedDuration || isSpecialOfferByTimeActive)
            {
                return false;
            }

            var specialOfferDateTime = m_timingService.GetDateTimeFromTimestamp(specialOfferData.OfferActivationTimeStamp).AddMinutes(specialOfferBalancingData.DurationInMinutes);
            // The previous duration must have ended strictly before now; at the exact end moment
            // no new one starts.
            if (!(m_timingService.GetTimestamp(specialOfferDateTime) < m_timingService.GetCurrentTimestamp()))
            {
                return false;
            }

            if (!m_requirementService.IsRequirementFulfilled(specialOfferBalancingData.DisplayRequirements, characterData, inventoryList, playerVipData, specialOfferDatas, shopHelper, lastRealMoneyPurchaseTimestamp))
            {
                return false;
            }

            return true;
        }

        private TimerType ShopCategoryNameIdToTimerType(string shopCategoryNameId)
        {
            if (m_shopCategoryNameIdToTimerTypeMapping.TryGetValue(shopCategoryNameId, out var timerType))
            {
                return timerType;
            }

            return TimerType.None;
        }

        public string GetKeyForSpecialOfferData(SpecialOfferBalancingData specialOfferBalancingData, string characterName)
        {
            // Bound offers get the character name appended after an underscore, so NameId A with
            // name B gives A_B, while unbound offers keep the bare NameId.
            return $"{specialOfferBalancingData.NameId}{(specialOfferBalancingData.CharacterBound ? "_" + characterName : "")}";
        }
    }
}
