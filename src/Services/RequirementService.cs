/*
 * Decides whether a player meets the requirement lists attached to balancing data, such as
 * character level, inventory contents, stage properties, VIP allowances and shop or special-offer
 * history. Callers pass a list of Requirement objects, and each list overload treats it as a
 * logical AND by sending every entry to the matching single-requirement switch. The stage and shop
 * switches handle their own requirement types and pass every other type to the general switch.
 * Most numeric checks end in CheckRequirementValueInt, which parses RequirementValue and applies
 * RequirementCompareType. The class reads balancing data and the current time through the two
 * injected services and writes no state of its own.
 */
using System;
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;

namespace SAC.Shared.Services
{
	public class RequirementService
	{
		/// <summary>
		/// Supplies the current timestamp and converts timestamps to DateTime values for the
		/// time-based checks (gacha, shop, monthly payout, account age, last real-money purchase).
		/// </summary>
		private readonly TimeSynchronizationServiceImpl m_timingService;

		/// <summary>
		/// Used to map inventory database names to balancing name ids and to look up VIP, stage,
		/// equipment and special-offer balancing entries.
		/// </summary>
		private readonly SacBalancingDataService m_sacBalancingDataService;

		private ILogger m_logger;

		public RequirementService(SacBalancingDataService sacBalancingDataService, TimeSynchronizationServiceImpl timingService, ILogger logger)
		{
			m_sacBalancingDataService = sacBalancingDataService;
			m_timingService = timingService;
			m_logger = logger;
		}

		/// <summary>
		/// This will check if for each given Balancing the requirements are fullfilled
		/// </summary>
		public Dictionary<TRequirementBalancingData, int> GetBalancingDataThatFullfillRequirements<TRequirementBalancingData>(Dictionary<TRequirementBalancingData, int> balancingDataToCheck, CharacterData characterData, List<InventoryData> inventoryList, StageBalancingData stageBalancingData = null) where TRequirementBalancingData : class, IRequirementBalancingData
		{
			// A new dictionary is built, so the caller's dictionary is left unchanged, and the int
			// value of each kept entry is copied over as it is.
			Dictionary<TRequirementBalancingData, int> filteredDictionary = new Dictionary<TRequirementBalancingData, int>();

			foreach (var item in balancingDataToCheck)
			{
				// With no stage given, the general overload is used, so stage-only types such as
				// Chapter or StageLevel fall to its default branch and count as fulfilled.
				if (stageBalancingData == null)
				{
					var allRequirementsFullfilled = IsRequirementFulfilled(item.Key.Requirement, characterData, inventoryList);
					if (allRequirementsFullfilled)
					{
						// Only the entries whose whole requirement list passes are kept; an entry
						// with a null requirement list always passes.
						filteredDictionary.Add(item.Key, item.Value);
					}
				}
				else
				{
					var allRequirementsFullfilled = IsRequirementFulfilled(item.Key.Requirement, characterData, stageBalancingData, inventoryList);
					if (allRequirementsFullfilled)
					{
						filteredDictionary.Add(item.Key, item.Value);
					}
				}

			}

			return filteredDictionary;
		}	
		
		/// <summary>
		/// Simple overload for Database-Unit-related requirements
		/// </summary>
		public bool IsRequirementFulfilled(List<Requirement> requirements, CharacterData character, List<InventoryData> inventoryList)
		{
			// A null list means there is nothing to check. An empty list also returns true,
			// because the loop never runs.
			if (requirements == null)
				return true;

			// Every requirement must pass, and the loop returns false at the first failure without
			// checking the rest.
			foreach (var requirement in requirements)
			{
				if (!IsRequirementFulfilled(requirement, character, inventoryList))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Overload for stage-specific requirements
		/// </summary>
		public bool IsRequirementFulfilled(List<Requirement> requirements, CharacterData character, 
			StageBalancingData stageBalancingData, List<InventoryData> inventoryList)
		{
			// Same AND logic as the general list overload, but each entry goes through the stage
			// switch, so Chapter, StageLevel and ChapterDifficulty are checked against the given
			// stage.
			if (requirements == null)
				return true;
			
			foreach (var requirement in requirements)
			{
				if (!IsRequirementFulfilled(requirement, character, stageBalancingData, inventoryList))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Overload for Shop/SO Character + Inventory + VipData + Special Offer-related requirements
		/// </summary>
		public bool IsRequirementFulfilled(List<Requirement> requirements, CharacterData character, List<InventoryData> inventoryList, PlayerVipData playerVipData,
			Dictionary<string, SpecialOfferData> specialOffers, ShopHelper shopHelper, long lastRealMoneyPurchaseTimestamp)
		{
			// Same AND logic, but each entry goes through the shop and special-offer switch; types
			// that switch does not handle fall back to the general switch.
			if (requirements == null)
				return true;

			foreach (var requirement in requirements)
			{
				if (!IsRequirementFulfilled(requirement, character, inventoryList, playerVipData, specialOffers, shopHelper, lastRealMoneyPurchaseTimestamp))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Check if requirement is fullfilled for a specific event 
		/// </summary>
		public bool IsRequirementFulfilled(Requirement requirement, CharacterData characterData, List<InventoryData> inventoryList)
		{
			// Types with no case here, including the stage and shop types, reach the default
			// branch and count as fulfilled.
			switch (requirement.RequirementType)
			{
				case RequirementType.ChampionLevel:
					return IsCampionLevelfulfilled(requirement, characterData);

				case RequirementType.CharacterLevel:
					return IsCharacterLevelfulfilled(requirement, characterData);

				case RequirementType.HasClass:
					return HasClassfulfilled(requirement, characterData);

				case RequirementType.HaveItem:
					return IsHaveItemfulfilled(requirement, inventoryList);

				case RequirementType.HaveNotItem:
					// Negates the item lookup, so an empty inventory fulfils HaveNotItem.
					return !IsHaveItemfulfilled(requirement, inventoryList);

				case RequirementType.Time:
					return IsTimefulfilled(requirement);

				case RequirementType.HasPaid:
					return HasPaidCountfulfilled(requirement, characterData);

				case RequirementType.OpenedGacha:
					return HasUserOpenedGacha(requirement, characterData);

				case RequirementType.NotOpenedGacha:
					return !HasUserOpenedGacha(requirement, characterData);

				case RequirementType.UsedGacha:
					return HasUserUsedGachaBefore(characterData);

				case RequirementType.LastGachaTime:
					return IsLastGachaTimefulfilled(requirement, characterData);

				case RequirementType.BoughtOffer:
					return HasUserBoughtShopOffer(requirement, characterData);

				case RequirementType.NotBoughtOffer:
					return !HasUserBoughtShopOffer(requirement, characterData);

				case RequirementType.UsedShop:
					return HasUserUsedShopBefore(characterData);

				case RequirementType.BoughtInCategory:
					return HasUserBoughtInShopCategory(requirement, characterData);

				case RequirementType.NotBoughtInCategory:
					return !HasUserBoughtInShopCategory(requirement, characterData);

				case RequirementType.LastShopTime:
					return IsLastShopTimefulfilled(requirement, characterData);

				case RequirementType.IsMonthlyPayoutAvailable:
					return IsMonthlyPayoutAvailable(requirement, characterData);

				case RequirementType.Event:
					return IsEventActive(requirement, characterData);

				case RequirementType.GachaEventActive:
					return IsGachaEventActive(requirement, characterData);

				case RequirementType.AccountLifeTimeInDays:
					return IsAccountLifeTimeInDaysFulfilled(requirement, characterData);

				case RequirementType.DiamondBalance:
					// Diamond and Gold balances both use the first inventory entry whose Subtype
					// matches the given currency.
					return CheckCurrencyBalance(requirement, inventoryList, InventorySubType.Diamond);
				
				case RequirementType.GoldBalance:
					return CheckCurrencyBalance(requirement, inventoryList, InventorySubType.Gold);

				// Each equipment slot case compares the character level minus the equipped item's
				// required level; only the slot passed in differs between the cases.
				case RequirementType.MainHandLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.MainHand);

				case RequirementType.OffHandLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.OffHand);

				case RequirementType.BodyArmorLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.BodyArmor);

				case RequirementType.BootsLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.Boots);

				case RequirementType.BeltLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.Belt);

				case RequirementType.NecklaceLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.Necklace);

				case RequirementType.RingLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.Ring);

				case RequirementType.EarringLvlComparedToCharLvl:
					return CheckItemLevelComparedToCharacterLevel(requirement, characterData, inventoryList, InventorySubType.Earring);

				// Unknown or unhandled types pass, so a requirement list can hold entries meant
				// for other switches without blocking this one.
				default:
					return true;
			}
		}

		/// <summary>
		/// Check if requirement is fullfilled for a specific event 
		/// </summary>
		private bool IsRequirementFulfilled(Requirement requirement, CharacterData characterData, StageBalancingData stageBalancingData, List<InventoryData> inventoryList)
		{
			// Handles the three stage-related types against stageBalancingData and sends every
			// other type to the general switch.
			switch (requirement.RequirementType)
			{
				case RequirementType.Chapter:
					return IsChapterfulfilled(requirement, stageBalancingData);

				case RequirementType.StageLevel:
					return IsStageLevelfulfilled(requirement, stageBalancingData);

				case RequirementType.ChapterDifficulty:
					return IsChapterDifficultyfulfilled(requirement, stageBalancingData);

				// Fallback lets stage requirement lists mix stage checks with character and
				// inventory checks.
				default:
					return IsRequirementFulfilled(requirement, characterData, inventoryList);
			}
		}

		/// <summary>
		/// Check if requirement is fullfilled for a specific event 
		/// </summary>
		private bool IsRequirementFulfilled(Requirement requirement, CharacterData characterData, List<InventoryData> inventoryList, PlayerVipData playerVipData,
			Dictionary<string, SpecialOfferData> specialOffers, ShopHelper shopHelper, long lastRealMoneyPurchaseTimestamp)
		{
			// Only the shop and special-offer path reaches this switch. PurchasedDiamonds is
			// checked here against the VIP data.
			switch (requirement.RequirementType)
			{
				case RequirementType.PurchasedDiamonds:
					return CheckPurchasedDiamonds(requirement, playerVipData);

				case RequirementType.SOWasActivatedBefore:
					return WasSpecialOfferActivatedBefore(requirement, specialOffers);

				case RequirementType.SOWasNotActivatedBefore:
					return !WasSpecialOfferActivatedBefore(requirement, specialOffers);
				
				case RequirementType.BoughtSpecialOffer:
					return WasSpecialOfferBoughtBefore(requirement, specialOffers);

				case RequirementType.NotBoughtSpecialOffer:
					return !WasSpecialOfferBoughtBefore(requirement, specialOffers);

				// Checks whether any currently valid special offer belongs to the series named in
				// RequirementValue; the negated case below passes when no such offer is valid.
				case RequirementType.SOWithSeriesIsActive:
					return IsSpecialOfferWithSeriesNameActive(requirement, characterData, inventoryList, playerVipData, specialOffers, shopHelper, lastRealMoneyPurchaseTimestamp);

				case RequirementType.NoSOWithSeriesIsActive:
					return !IsSpecialOfferWithSeriesNameActive(requirement, characterData, inventoryList, playerVipData, specialOffers, shopHelper, lastRealMoneyPurchaseTimestamp);

				case RequirementType.LastRealMoneyPurchaseInHours:
					return CheckLastRealMoneyPurchaseTime(requirement, lastRealMoneyPurchaseTimestamp);

				// Shop lists can also hold character and inventory requirements, which are handled
				// by the general switch.
				default:
					return IsRequirementFulfilled(requirement, characterData, inventoryList);
			}
		}

		/// <summary>
		/// This function is for checks that are VIP-Data-Specific
		/// </summary>
		public bool IsVipRequirementFulfilled(List<Requirement> requirements, PlayerVipData vipData, string parameter = null)
		{
			// All requirements must pass, and an empty list returns true; parameter is passed to
			// every check but only the limited-tries reset reads it, as a stage id.
			foreach (var requirement in requirements)
			{
				if (!CheckVipRequirement(requirement, vipData, parameter))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Requirements belonging Vip
		/// </summary>
		public bool CheckVipRequirement(Requirement requirement, PlayerVipData vipData, string parameter = null)
		{
			switch (requirement.RequirementType)
			{
				case RequirementType.HasVipStaminaRefill:
					return HasVipStaminaRefill(requirement, vipData);

				case RequirementType.HasVipSkillPointsRefill:
					return HasVipSkillPointsRefill(requirement, vipData);

				case RequirementType.IsVipLevel:
					return HasEnoughVipLevel(requirement, vipData);

				case RequirementType.HasVipResetLimitedTries:
					return HasResetLimitedTries(requirement, vipData, parameter);

				// Non-VIP requirement types pass here, so mixed lists are only restricted by their
				// VIP entries.
				default:
					return true;
			}
		}

		#region Requirement-Check-Methods

		private bool IsTimefulfilled(Requirement requirement)
		{
			return true;
		}

		private bool IsChapterDifficultyfulfilled(Requirement requirement, StageBalancingData stageData)
		{
			// The difficulty enum is cast to int and compared numerically with RequirementValue,
			// so the configured value must be the enum's integer value.
			return requirement.RequirementType == RequirementType.ChapterDifficulty
				&& CheckRequirementValueInt(requirement, (int) stageData.Difficulty);
		}

		private bool IsStageLevelfulfilled(Requirement requirement, StageBalancingData stageData)
		{
			return CheckRequirementValueInt(requirement, stageData.StageLevel);
		}

		private bool IsChapterfulfilled(Requirement requirement, StageBalancingData stageData)
		{
			return CheckRequirementValueInt(requirement, stageData.Chapter);
		}

		private bool IsHaveItemfulfilled(Requirement requirement, IEnumerable<InventoryData> inventoryList)
		{
			string nameId;

			// Compares the balancing name id of each inventory item with RequirementValue and
			// returns at the first match; an empty inventory gives false.
			foreach (var item in inventoryList)
			{
				nameId = m_sacBalancingDataService.DatabaseIdToNameId(item.Name);
				if (nameId == requirement.RequirementValue)
				{
					return true;
				}
			}

			return false;
		}

		private bool HasClassfulfilled(Requirement requirement, CharacterData unit)
		{
			// Exact string comparison between the character's id and RequirementValue.
			return unit.CharacterId == requirement.RequirementValue;
		}

		private bool IsCharacterLevelfulfilled(Requirement requirement, CharacterData unit)
		{
			return CheckRequirementValueInt(requirement, unit.Level);
		}



		private bool IsCampionLevelfulfilled(Requirement requirement, CharacterData character)
		{
			return CheckRequirementValueInt(requirement, character.ChampionLevel);
		}

		private bool HasPaidCountfulfilled(Requirement requirement, CharacterData character)
		{
			// A missing character or missing stats counts as fulfilled; otherwise
			// HasPaidWithRealMoney is compared as an int.
			return character == null || character.CharacterStatsData == null
				? true
				: CheckRequirementValueInt(requirement, character.CharacterStatsData.HasPaidWithRealMoney);
		}

		private bool HasUserOpenedGacha(Requirement requirement, CharacterData character)
		{
			// A null OpenedGacha collection means nothing was opened, so OpenedGacha is false and
			// NotOpenedGacha is true.
			return character.CharacterStatsData.OpenedGacha != null
				&& character.CharacterStatsData.OpenedGacha.ContainsKey(requirement.RequirementValue);
		}

		private bool HasUserUsedGachaBefore(CharacterData character)
		{
			return character.CharacterStatsData.UsedGacha;
		}

		private bool IsLastGachaTimefulfilled(Requirement requirement, CharacterData character)
		{
			// The elapsed time is divided by 60 with integer division to give minutes, for example
			// 7,250 elapsed units give 120.
			long timePast = m_timingService.GetCurrentTimestamp() - character.CharacterStatsData.LastGachaTime;
			long timePastMinutes = timePast / 60;
			return CheckRequirementValueInt(requirement, (int)timePastMinutes);
		}

		private bool HasUserBoughtShopOffer(Requirement requirement, CharacterData character)
		{
			// The key lookup uses RequirementValue as the offer id; a null collection counts as
			// not bought.
			return character.CharacterStatsData.BoughtSaleOffer != null
				&& character.CharacterStatsData.BoughtSaleOffer.ContainsKey(requirement.RequirementValue);
		}

		private bool HasUserUsedShopBefore(CharacterData character)
		{
			return character.CharacterStatsData.UsedShop;
		}

		private bool IsMonthlyPayoutAvailable(Requirement requirement, CharacterData characterData)
		{
			// Returns true when no offer id is configured or the offer has no purchase record, so
			// a payout is available if nothing was bought.
			if (string.IsNullOrEmpty(requirement.RequirementValue)
				|| characterData.CharacterStatsData.BoughtShopOffer == null
				|| !characterData.CharacterStatsData.BoughtShopOffer.TryGetValue(requirement.RequirementValue, out var lastBought))
			{
				return true;
			}

			var actualTimeInTicks = lastBought.Value;

			DateTime localBought = m_timingService.GetDateTimeFromTimestamp(actualTimeInTicks);
			DateTime presentTime = m_timingService.GetDateTimeFromTimestamp(m_timingService.GetCurrentTimestamp());
			TimeSpan difference = presentTime - localBought;

			// TotalDays includes fractions, so 29.9 days gives false and 30.0 days gives true.
			return difference.TotalDays >= 30;
		}

		private bool HasUserBoughtInShopCategory(Requirement requirement, CharacterData character)
		{
			if (character != null
				&& character.CharacterStatsData != null
				&& character.CharacterStatsData.BoughtInShopCategory != null)
			{
				// A missing character, stats or category set gives false, which makes
				// NotBoughtInCategory true in those cases.
				return character.CharacterStatsData.BoughtInShopCategory.Contains(requirement.RequirementValue);
			}
			return false;
		}

		private bool IsLastShopTimefulfilled(Requirement requirement, CharacterData character)
		{
			long timePast = m_timingService.GetCurrentTimestamp() - character.CharacterStatsData.LastShopTime;
			// Integer division by 86,400 gives whole days, for example 200,000 elapsed units give
			// 2, and the result is compared as an int.
			long timePastDays = timePast / 86400;
			return CheckRequirementValueInt(requirement, (int)timePastDays);
		}

		private bool IsEventActive(Requirement requirement, CharacterData character)
		{
			// A null active-event collection means no event is active, so the check fails.
			if (character.CharacterStatsData.AktiveEvent != null)
			{
				return character.CharacterStatsData.AktiveEvent.Contains(requirement.RequirementValue);
			}

			return false;
		}

		private bool IsGachaEventActive(Requirement requirement, CharacterData character)
		{
			return true;
		}

		private bool IsAccountLifeTimeInDaysFulfilled(Requirement requirement, CharacterData characterData)
		{
			// Converts both the creation time and the current time to DateTime and lets the timing
			// service count the days between them before the int comparison.
			DateTime dateTimeCreationTime = m_timingService.GetDateTimeFromTimestamp(characterData.CreationTime);
			long daysPast =
					m_timingService.GetDifferenceInDays(dateTimeCreationTime, 
					m_timingService.GetDateTimeFromTimestamp(m_timingService.GetCurrentTimestamp()));
			return CheckRequirementValueInt(requirement, (int)daysPast);
		}

		/// <summary>
		/// Checks if the VIP has bought skill point refresh in the shop
		/// </summary>
		/// <param name="requirement"></param>
		/// <param name="vipData"></param>
		/// <returns></returns>
		private bool HasVipSkillPointsRefill(Requirement requirement, PlayerVipData vipData)
		{
			// The VIP tier is looked up from the player's diamond count; if no tier is found, the
			// refill is not allowed.
			VIPBalancingData vipBalancing = m_sacBalancingDataService.GetVipBalancingData(vipData.Diamonds);
			if (vipBalancing == null)
			{
				return false;
			}

			// A null usage list passes without any comparison. Otherwise the remaining refills are
			// compared, for example 3 allowed minus 1 recorded use gives 2.
			return vipData.RefreshSkillPointsTimestamp == null
				|| CheckRequirementValueInt(requirement, (vipBalancing.SkillPointRefresh - vipData.RefreshSkillPointsTimestamp.Count));
		}

		/// <summary>
		/// Checks if the VIP has bought resets of limited stages in the shop
		/// </summary>
		/// <param name="requirement"></param>
		/// <param name="vipData"></param>
		/// <param name="stageId"></param>
		/// <returns></returns>
		private bool HasResetLimitedTries(Requirement requirement, PlayerVipData vipData, string stageId)
		{
			VIPBalancingData vipBalancing = m_sacBalancingDataService.GetVipBalancingData(vipData.Diamonds);
			if (vipBalancing == null)
			{
				return false;
			}

			// The optional parameter is used as the stage id; an unknown stage gives false.
			StageBalancingData stageData = m_sacBalancingDataService.GetBalancingData<StageBalancingData>(stageId);
			if (stageData == null)
			{
				return false;
			}

			var refreshTries = 0;
			List<long> refreshTimestamps = null;
			// Only Veteran and Elite stages have reset allowances; any other difficulty returns
			// false.
			if (stageData.Difficulty == ChapterDifficulty.Veteran)
			{
				refreshTimestamps = vipData.ResetLimitedTriesVeteranTimestamp;
				refreshTries = vipBalancing.RefreshLimitedTriesVeteran;
			}
			else if (stageData.Difficulty == ChapterDifficulty.Elite)
			{
				refreshTimestamps = vipData.ResetLimitedTriesEliteTimestamp;
				refreshTries = vipBalancing.RefreshLimitedTriesElite;
			}
			else
			{
				return false;
			}

			// Remaining resets are the tier allowance minus the recorded timestamps, for example 2
			// minus 2 gives 0; a null list passes.
			return refreshTimestamps == null || CheckRequirementValueInt(requirement, (refreshTries - refreshTimestamps.Count));
		}

		/// <summary>
		/// Checks if the VIP has bought special offer stamina refresh in the shop
		/// </summary>
		/// <param name="requirement"></param>
		/// <param name="vipData"></param>
		/// <returns></returns>
		private bool HasVipStaminaRefill(Requirement requirement, PlayerVipData vipData)
		{
			VIPBalancingData vipBalancing = m_sacBalancingDataService.GetVipBalancingData(vipData.Diamonds);
			if (vipBalancing == null)
			{
				return false;
			}

			return vipData.RefillStaminaTimestamp == null
				|| CheckRequirementValueInt(requirement, vipBalancing.StaminaRefill - vipData.RefillStaminaTimestamp.Count);
		}

		/// <summary>
		/// Checks if the VIP level is high enough
		/// </summary>
		/// <param name="requirement"></param>
		/// <param name="vipData"></param>
		/// <returns></returns>
		private bool HasEnoughVipLevel(Requirement requirement, PlayerVipData vipData)
		{
			var vipBalancing = m_sacBalancingDataService.GetVipBalancingData(vipData.Diamonds);
			if (vipBalancing == null)
			{
				return false;
			}

			// The VIP tier's NameId is treated as its numeric level, and a non-numeric NameId
			// makes the check fail.
			if (int.TryParse(vipBalancing.NameId, out var vipBalanceLevel))
			{
				return CheckRequirementValueInt(requirement, vipBalanceLevel);
			}

			return false;
		}

		private bool CheckLastRealMoneyPurchaseTime(Requirement requirement, long lastRealMoneyPurchaseTimestamp)
		{
			// Math.Abs makes the hour count positive even for a timestamp later than now, and the
			// int cast truncates, so 90 minutes give 1 hour.
			int hoursPassedSinceLastPurchase = (int)Math.Abs((m_timingService.GetPresentTime()
				- m_timingService.GetDateTimeFromTimestamp(lastRealMoneyPurchaseTimestamp)).TotalHours);

			return CheckRequirementValueInt(requirement, hoursPassedSinceLastPurchase);
		}

		private bool CheckItemLevelComparedToCharacterLevel(Requirement requirement, CharacterData characterData, List<InventoryData> inventoryList, InventorySubType equipmentSlotToCheck)
		{
			if (characterData == null || characterData.EquippedItems == null)
			{
				return false;
			}
			
			int itemCheckToCharLevel = 0;

			// An empty slot leaves the required level at 0, so the comparison uses the plain
			// character level; an item with no equipment balancing is handled the same way.
			if (characterData.EquippedItems.TryGetValue(equipmentSlotToCheck, out var itemIdToCheck))
			{

				var item = inventoryList?.Find(inventoryData => inventoryData.Id == itemIdToCheck);

				// Shouldn't be possible in normal play, but who knows ...
				if (item == null)
					return false;
				
				var balancingId = m_sacBalancingDataService.DatabaseIdToNameId(item.Name);
				EquipmentBalancingData itemBalancing = m_sacBalancingDataService.GetBalancingData<EquipmentBalancingData>(balancingId);
				if (itemBalancing != null)
				{
					itemCheckToCharLevel = itemBalancing.RequiredLevel;
				}
			}

			// The compared value is the character level minus the item's required level, for
			// example level 20 with an item requiring 15 gives 5.
			return CheckRequirementValueInt(requirement, characterData.Level - itemCheckToCharLevel);
		}

		private bool WasSpecialOfferActivatedBefore(Requirement requirement, Dictionary<string, SpecialOfferData> specialOffers)
		{
			var wasActivatedBefore = false;
			SpecialOfferData localSpecialOfferData = null;
			// An offer counts as activated only if a record exists under RequirementValue and its
			// activation timestamp is positive.
			if (specialOffers != null && specialOffers.TryGetValue(requirement.RequirementValue, out localSpecialOfferData))
			{
				wasActivatedBefore = localSpecialOfferData.OfferActivationTimeStamp > 0;
			}
			return wasActivatedBefore;
		}

		private bool WasSpecialOfferBoughtBefore(Requirement requirement, Dictionary<string, SpecialOfferData> specialOffers)
		{
			var wasBoughtBefore = false;
			SpecialOfferData localSpecialOfferData = null;

			if (specialOffers != null && specialOffers.TryGetValue(requirement.RequirementValue, out localSpecialOfferData))
			{
				// A positive LastBoughtTimestamp marks the offer as bought; a missing record or a
				// zero timestamp does not.
				wasBoughtBefore = localSpecialOfferData.LastBoughtTimestamp > 0;
			}

			return wasBoughtBefore;
		}

		private bool IsSpecialOfferWithSeriesNameActive(Requirement requirement, CharacterData characterData, List<InventoryData> inventoryList,
			PlayerVipData playerVipData, Dictionary<string, SpecialOfferData> specialOffers, ShopHelper shopHelper, long lastRealMoneyPurchaseTimestamp)
		{
			if (characterData == null || shopHelper == null || specialOffers == null)
				return false;

			// Every special-offer balancing entry is checked, not only those of the requested
			// series, and the series filter is applied after validation.
			var allSpecialOffersOfSeries = m_sacBalancingDataService.GetBalancingDataProvider<SpecialOfferBalancingData>().GetBalancingDataList();
			var possibleSpecialOffersToFilter = new List<SpecialOfferBalancingData>();

			for (int index = 0; index < allSpecialOffersOfSeries.Count; index++)
			{
				var specialOfferBalancingToCheck = allSpecialOffersOfSeries[index];

				// Only to be able to use it in a common general function
				SpecialOfferData specialOfferData = null;
				// The dictionary key for the player's offer record comes from the shop helper and
				// depends on the offer and the character id.
				var specialOfferKeyToLookFor = shopHelper.GetKeyForSpecialOfferData(specialOfferBalancingToCheck, characterData.CharacterId);

				if (!specialOffers.TryGetValue(specialOfferKeyToLookFor, out specialOfferData))
				{
					// An offer with no player record is validated with a fresh empty
					// SpecialOfferData, so it is checked as never activated or bought.
					specialOfferData = new SpecialOfferData();
				}

				if (shopHelper.IsSpecialOfferValid(specialOfferBalancingToCheck, characterData, inventoryList, specialOfferData, playerVipData, specialOffers, shopHelper, lastRealMoneyPurchaseTimestamp))
				{
					possibleSpecialOffersToFilter.Add(specialOfferBalancingToCheck);
				}
			}
			
			// String.Equals is an ordinal, case-sensitive comparison; the result is true if at
			// least one valid offer has the requested PartOfSeries.
			return possibleSpecialOffersToFilter.Exists(specialOfferData => String.Equals(specialOfferData.PartOfSeries, requirement.RequirementValue));
		}

		private bool CheckPurchasedDiamonds(Requirement requirement, PlayerVipData vipData)
		{
			// Missing VIP data fails the check; otherwise the total diamond count is compared with
			// RequirementValue.
			return vipData != null && CheckRequirementValueInt(requirement, vipData.Diamonds);
		}

		private bool CheckCurrencyBalance(Requirement requirement, List<InventoryData> inventoryList, InventorySubType subTypeToCheck)
		{
			// Only the first entry with a matching Subtype is read; if no entry matches, the
			// balance requirement fails.
			var inventarItem = inventoryList.Find(inventoryData => inventoryData.Subtype == (int)subTypeToCheck);
			return inventarItem != null && CheckRequirementValueInt(requirement, inventarItem.Value);
		}

		private bool CheckRequirementValueInt(Requirement requirement, int value)
		{
			// A RequirementValue that is not an integer, including an empty one, makes every
			// numeric check fail.
			if (!int.TryParse(requirement.RequirementValue, out var requirementValInt))
			{
				return false;
			}

			// The actual value is the first argument, so Higher means the player's value is above
			// the configured one, for example value 12, required "10", Higher gives true.
			var comparerResult = Comparer<int>.Default.Compare(value, requirementValInt);
			switch (requirement.RequirementCompareType)
			{
				case RequirementCompareType.Equal:
					return comparerResult == 0;

				case RequirementCompareType.Higher:
					return comparerResult > 0;

				case RequirementCompareType.HigherOrEqual:
					return comparerResult >= 0;

				case RequirementCompareType.Lower:
					return comparerResult < 0;

				case RequirementCompareType.LowerOrEqual:
					return comparerResult <= 0;

				default:
					// An unhandled compare type throws an exception, so the failure shows up at
					// once instead of returning a silent true or false.
					throw new NotImplementedException($"RequirementCompareType '{requirement.RequirementCompareType}' is not implemented!");
			}
		}

		#endregion Requirement-Check-Methods
	}
}
