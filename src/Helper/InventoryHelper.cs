using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services;
using SAC.Shared.Services.UnitAttributeSystem;

namespace SAC.Shared.Helper
{
	public class InventoryHelper
	{
		public readonly SacBalancingDataService SacBalancingDataService;
		private readonly ILogger m_logger;

		private readonly HashSet<int> m_enhancableInventoryTypes = new HashSet<int>
		{
			(int)InventoryType.Armor,
			(int)InventoryType.Hands,
			(int)InventoryType.Jewelry
		};

		private readonly Dictionary<InventorySubType, InventoryType> m_inventorySubTypeToInventoryType = new Dictionary<InventorySubType, InventoryType>
		{
			{InventorySubType.None, InventoryType.None},
			{InventorySubType.MainHand, InventoryType.Hands},
			{InventorySubType.OffHand, InventoryType.Hands},
			{InventorySubType.BodyArmor, InventoryType.Armor},
			{InventorySubType.Belt, InventoryType.Armor},
			{InventorySubType.Boots, InventoryType.Armor},
			{InventorySubType.Necklace, InventoryType.Jewelry},
			{InventorySubType.Earring, InventoryType.Jewelry},
			{InventorySubType.Ring, InventoryType.Jewelry},
			{InventorySubType.Potion, InventoryType.Consumable},
			{InventorySubType.Scroll, InventoryType.Consumable},
			{InventorySubType.NonCombatUsable, InventoryType.Consumable},
			{InventorySubType.Active, InventoryType.Skill},
			{InventorySubType.Passive, InventoryType.Skill},
			{InventorySubType.Spirit, InventoryType.Spirit},
			{InventorySubType.Gold, InventoryType.Currency},
			{InventorySubType.RealMoney, InventoryType.Currency},
			{InventorySubType.Diamond, InventoryType.Currency},
			{InventorySubType.BronzeKey, InventoryType.Currency},
			{InventorySubType.SilverKey, InventoryType.Currency},
			{InventorySubType.GoldKey, InventoryType.Currency},
			{InventorySubType.Stamina, InventoryType.Currency},
			{InventorySubType.SkillPoint, InventoryType.Currency},
			{InventorySubType.Experience, InventoryType.Currency},
			{InventorySubType.ChampionExperience, InventoryType.Currency},
			{InventorySubType.BlitzTicket, InventoryType.Currency},
			{InventorySubType.HonorToken, InventoryType.Currency},
			{InventorySubType.AdventureToken, InventoryType.Currency},
			{InventorySubType.FreeTryBronze, InventoryType.Currency},
			{InventorySubType.FreeTrySilver, InventoryType.Currency},
			{InventorySubType.FreeTryGold, InventoryType.Currency},
			{InventorySubType.AdFreeTryBronze, InventoryType.Currency},
			{InventorySubType.AdFreeTrySilver, InventoryType.Currency},
			{InventorySubType.AdFreeTryGold, InventoryType.Currency},
			{InventorySubType.EventKey1, InventoryType.Currency},
			{InventorySubType.EventKey2, InventoryType.Currency},
			{InventorySubType.EventKey3, InventoryType.Currency},
			{InventorySubType.EventKey4, InventoryType.Currency},
			{InventorySubType.EventKey5, InventoryType.Currency},
			{InventorySubType.EventKey6, InventoryType.Currency},
			{InventorySubType.EventKey7, InventoryType.Currency},
			{InventorySubType.EventKey8, InventoryType.Currency},
			{InventorySubType.EventKey9, InventoryType.Currency},
			{InventorySubType.EventKey10, InventoryType.Currency},
			{InventorySubType.FriendshipReputation, InventoryType.Currency},
			{InventorySubType.Orb, InventoryType.Resources},
			{InventorySubType.Rune, InventoryType.Resources},
			{InventorySubType.SpiritSoulResilience, InventoryType.Resources},
			{InventorySubType.SpiritSoulUltimate, InventoryType.Resources},
			{InventorySubType.SpiritSoulMagicResist, InventoryType.Resources},
			{InventorySubType.SpiritSoulSkillDamage, InventoryType.Resources},
			{InventorySubType.SpiritSoulCritChance, InventoryType.Resources},
			{InventorySubType.SpiritSoulReducedCooldown, InventoryType.Resources},
			{InventorySubType.SpiritSoulArmorRating, InventoryType.Resources},
			{InventorySubType.SpiritSoulDRfromPlayers, InventoryType.Resources},
			{InventorySubType.SpiritSoulEvade, InventoryType.Resources},
			{InventorySubType.SpiritSoulLifePerKill, InventoryType.Resources},
			{InventorySubType.SpiritSoulPenetration, InventoryType.Resources},
			{InventorySubType.SpiritSoulThorns, InventoryType.Resources},
			{InventorySubType.Valuable, InventoryType.Resources},
			{InventorySubType.Blueprint, InventoryType.Resources},
			{InventorySubType.Crystal, InventoryType.Resources},
			{InventorySubType.Chest, InventoryType.Chest},
			{InventorySubType.InventorySlot, InventoryType.Custom}
		};

		public InventoryHelper(ILogger logger, SacBalancingDataService sacBalancingDataService)
		{
			m_logger = logger;
			SacBalancingDataService = sacBalancingDataService;
		}

		public InventoryType GetInventoryTypeFromInventorySubType(InventorySubType subType)
		{
			InventoryType inventoryType;
			if(m_inventorySubTypeToInventoryType.TryGetValue(subType, out inventoryType))
			{
				return inventoryType;
			}
			// Every subtype used with this helper must be in the map; an unmapped one throws
			// rather than falling back to None.
			throw new NotSupportedException(string.Format("InventorySubType '{0}' not found!", Enum.GetName(typeof(InventorySubType), subType)));
		}

		/// <summary>
		/// Gets the inventory data.
		/// </summary>
		/// <returns>The inventory data.</returns>
		/// <param name="inventoryList">Inventory list.</param>
		/// <param name="type">Type.</param>
		/// <param name="subType">Sub type.</param>
		public InventoryData GetInventoryData(List<InventoryData> inventoryList, InventoryType type, InventorySubType subType)
		{
			// Returns the first match only, or null if there is none.
			return inventoryList.FirstOrDefault(item => item.Type == (int)type && item.Subtype == (int)subType);
		}

		/// <summary>
		/// Determines whether this instance is item enhancable the specified inventoryType rarity fusionLevel.
		/// </summary>
		/// <returns><c>true</c> if this instance is item enhancable the specified inventoryType rarity fusionLevel; otherwise, <c>false</c>.</returns>
		/// <param name="inventoryType">Inventory type.</param>
		/// <param name="rarity">Rarity.</param>
		/// <param name="fusionLevel">Fusion level.</param>
		public bool IsItemEnhancable(int inventoryType, int rarity, int fusionLevel)
		{
			var invTypeIsCorrect = m_enhancableInventoryTypes.Contains(inventoryType);
			// Rarity 1 items can never be enhanced because their level cap is 0.
			var itemHasCorrectRarity = rarity > 1;
			var enhancementMaxLevelReached = fusionLevel >= GetMaxEnhancableLevel(rarity);
			return invTypeIsCorrect && itemHasCorrectRarity && !enhancementMaxLevelReached;
		}

		/// <summary>
		/// Gets the max enhancable level for the input item to be enhanced.
		/// The enhancement is blocked at certain item levels, based on their rarity.
		/// </summary>
		/// <returns>The max enhancable level.</returns>
		/// <param name="rarity">Rarity.</param>
		public int GetMaxEnhancableLevel(int rarity)
		{
			// Each rarity step above 1 opens ten more levels. Example: rarity 2 caps at 10 and
			// rarity 4 at 30; rarity 1 gives 0, which IsItemEnhancable already rejects.
			return (rarity - 1) * 10;
		}

		/// <summary>
		/// Calculates the enhancement cost for the upgrade item with the fused items, as well as how many levels will the item gain.
		///
		/// The fusion process:
		/// - if we fuse an item with more XP than the upgradeItem needs for the next level, we fully level up the item and we check with the remining xp the next items to be fused, going up with a whole level each time and replacing the upgradeItem value with the new one
		///
		/// - if we fuse an item with less XP than is needed for the next level, we only level up the xp amount from the item, until we have 1 space of xp left from the next level, we continue with the next items with 1 xp left as progress
		/// </summary>
		/// <returns><c>true</c>, if enhancement cost was calculated, <c>false</c> otherwise.</returns>
		/// <param name="upgradeItem">Upgrade item.</param>
		/// <param name="sacBalancingDataService">Sac balancing data service.</param>
		/// <param name="fusedItems">Fused items.</param>
		/// <param name="enhancementCost">Outputs enhancement cost.</param>
		/// <param name="newLevelFusionXp">Outputs new Level Fusion Xp</param>
		/// <param name="itemLevelUps">Outputs item level ups.</param>
		/// <param name="enhancementXpFactors"></param>
		public bool CalculateEnhancementCost(InventoryData upgradeItem, SacBalancingDataService sacBalancingDataService, List<InventoryData> fusedItems, out int enhancementCost, out int newLevelFusionXp, out int itemLevelUps, out Dictionary<InventoryData, float> enhancementXpFactors)
		{
			//Outputs / assigns value to default
			itemLevelUps = enhancementCost = newLevelFusionXp = 0;

			enhancementXpFactors = new Dictionary<InventoryData, float>();
			var data = sacBalancingDataService.GetBalancingData<GlobalBalancingData>("FusionXpTransferFactor");
			if(data == null)
			{
				m_logger.Error("Couldn't find global balancing data for name id: FusionXpTransferFactor");
				return false;
			}

			var globalXpGainFactor = data.NumberValue;

			//Make sure only the fused items are considered when calculating the XP
			var totalXp = 0;
			foreach(var item in fusedItems)
			{
				if(item == null)
				{
					continue;
				}

				// The factor is stored only once per item reference, but XP is still added for
				// every entry, so the same item listed twice counts its XP twice.
				var enhanceXpFactor = EnhanceXpFactor(sacBalancingDataService, upgradeItem, item);
				if(!enhancementXpFactors.ContainsKey(item))
				{
					enhancementXpFactors.Add(item, enhanceXpFactor);
				}

				// Items with unknown balancing data add 0 XP here instead of failing the whole
				// calculation.
				totalXp += GetItemFusionXp(item, globalXpGainFactor, enhanceXpFactor, sacBalancingDataService);
			}

			var upgradeItemIndex = sacBalancingDataService.DatabaseIdToNameId(upgradeItem.Name);
			if(string.IsNullOrEmpty(upgradeItemIndex))
			{
				return false;
			}

			var upgradeItemData = sacBalancingDataService.GetBalancingData<EquipmentBalancingData>(upgradeItemIndex);
			if(upgradeItemData == null)
			{
				return false;
			}

			var maxItemLevel = GetMaxEnhancableLevel(upgradeItemData.Rarity);

			var currentItemLevel = upgradeItem.Value;
			var lastTotalXp = -1; //Initial value

			// The loop stops once a pass leaves totalXp unchanged, so a level whose XP cost is
			// zero or negative after subtracting stored progress cannot spin forever; the first
			// pass always runs because lastTotalXp starts at -1 and totalXp is then positive.
			while(totalXp > 0 && totalXp != lastTotalXp) //This means we fused max xp cost
			{
				lastTotalXp = totalXp;

				var goldCostForItem = GetFusionGoldCostForItem(currentItemLevel, upgradeItemData.Tier, sacBalancingDataService);
				var xpCostForItem = GetFusionXpCostForItem(currentItemLevel, upgradeItemData.Tier, sacBalancingDataService);

				// A zero gold or XP cost means no balancing row exists for this level or the tier
				// is outside 1 to 5. Continuing would divide by zero below, so the whole
				// calculation fails instead.
				if(goldCostForItem == 0 || xpCostForItem == 0)
				{
					//Error - returning
					return false;
				}

				var totalXpCost = xpCostForItem;
				// Only the starting level already holds partial progress, so only the first pass
				// subtracts the stored FusionXp. Example: cost 100 with 30 stored means 70 more XP
				// completes the level.
				if(currentItemLevel == upgradeItem.Value)
				{
					//We add the already present xp
					totalXpCost -= upgradeItem.FusionXp;
				}

				if(totalXp < totalXpCost)
				{
					//This means we didn't reach max xp cost, block the fusion
					enhancementCost += (int)(goldCostForItem * ((float)totalXp / totalXpCost));

					// The remaining XP becomes progress toward the next level; on the starting
					// level the stored progress is added back, because it was subtracted from the
					// cost above.
					newLevelFusionXp = totalXp;
					if(currentItemLevel == upgradeItem.Value)
						newLevelFusionXp += upgradeItem.FusionXp;

					totalXp = 0;
				}
				else
				{
					//This means we fully fused the item with a whole level
					enhancementCost += goldCostForItem;
					//We go up one level
					++currentItemLevel;

					// Reaching the rarity cap discards any leftover XP, so itemLevelUps can never
					// carry the item past GetMaxEnhancableLevel. The check uses equality, so an
					// item that starts above the cap does not stop here.
					if(currentItemLevel == maxItemLevel)
						totalXp = 0;
					else
						totalXp -= totalXpCost;
				}
			}

			itemLevelUps = currentItemLevel - upgradeItem.Value;
			return true;
		}

		/// <summary>
		/// Returns the same-type bonus when the fused item's equipment or resource type matches the
		/// upgrade item's subtype, and 1.0 in every other case, including missing data.
		/// </summary>
		private float EnhanceXpFactor(SacBalancingDataService sacBalancingDataService, InventoryData inventoryDataToUpgrade, InventoryData fusedItem)
		{
			var subType = (InventorySubType)inventoryDataToUpgrade.Subtype;
			var fusedItemIndex = sacBalancingDataService.DatabaseIdToNameId(fusedItem.Name);

			if(string.IsNullOrEmpty(fusedItemIndex))
				return 1.0f;

			var sameSubType = false;

			var equipmentBalancingData = sacBalancingDataService.GetBalancingData<EquipmentBalancingData>(fusedItemIndex);
			if(equipmentBalancingData != null)
				sameSubType = equipmentBalancingData.EquipmentType == subType;
			else
			{
				var resourceBalancingData = sacBalancingDataService.GetBalancingData<ResourceBalancingData>(fusedItemIndex);
				if(resourceBalancingData != null)
					sameSubType = resourceBalancingData.EquipmentType == subType;
				else
					return 1.0f;
			}

			if(sameSubType)
			{
				GlobalBalancingData data;
				if(!sacBalancingDataService.TryGetBalancingData("EnhanceXPBonusFactorForSameType", out data))
				{
					m_logger.Error($"{nameof(EnhanceXpFactor)}: Cannot find {nameof(GlobalBalancingData)} with NameId 'EnhanceXPBonusFactorForSameType' !");
					return 1.0f;
				}

				float xpBonusFactor = data.NumberValue;
				return xpBonusFactor;
			}
			else
				return 1.0f;
		}

		private int GetItemFusionXp(InventoryData inventoryData, float fusionXpFactor, float sameTypeBonusFactor, SacBalancingDataService sacBalancingDataService)
		{
			//This only grabs the base xp the item gives when sacrificed
			var itemNameId = sacBalancingDataService.DatabaseIdToNameId(inventoryData.Name);

			if(string.IsNullOrEmpty(itemNameId))
			{
				m_logger.Error($"Couldn't find name balancing for database id: {inventoryData.Name}");
				return 0;
			}

			var itemFusionXp = 0;
			EquipmentBalancingData balancingData;
			if(!sacBalancingDataService.TryGetBalancingData(itemNameId, out balancingData))
			{
				ResourceBalancingData resourceBalancingData;
				if(!sacBalancingDataService.TryGetBalancingData(itemNameId, out resourceBalancingData))
				{
					m_logger.Error("Couldn't find equipment or resources balancing data for name: " + itemNameId);
					return 0;
				}

				//Valuables or blueprints
				itemFusionXp = (int)(resourceBalancingData.FusionXP * sameTypeBonusFactor);
			}
			else
			{
				itemFusionXp = inventoryData.FusionXp;
				int itemTier = balancingData.Tier;

				// Level 1 is the base level, so an item at level L has paid the XP costs for
				// levels 1 through L-1. Those costs plus its current FusionXp are refunded, scaled
				// by the global transfer factor.
				var itemLevel = inventoryData.Value - 1;
				for(; itemLevel > 0; --itemLevel)
				{
					//Preservation of data = we iterate through levels to give back the xp it took to level up the item
					itemFusionXp += GetFusionXpCostForItem(itemLevel, itemTier, sacBalancingDataService);
				}

				var baseFusionXp = balancingData.FusionXP * sameTypeBonusFactor;
				// Only the base XP gets the same-type bonus; refunded level XP gets the global
				// transfer factor instead. Example: base 40, bonus 1.5 and refund 200 at factor
				// 0.5 give (int)(60 + 100) = 160.
				itemFusionXp = (int)(baseFusionXp + itemFusionXp * fusionXpFactor);
			}

			return itemFusionXp;
		}

		public int GetFusionXpCostForItem(int itemLevel, int itemTier, SacBalancingDataService sacBalancingDataService)
		{
			var enhancementCostBalancingData = sacBalancingDataService.GetBalancingData<EnhancementCostBalancingData>(itemLevel.ToString(CultureInfo.InvariantCulture));
			if(enhancementCostBalancingData == null)
			{
				m_logger.Error($"Couldn't find enhancement cost balancing data for item level: {itemLevel}");
				return 0;
			}

			switch(itemTier)
			{
				case 1:
					return enhancementCostBalancingData.Tier1FusionXP;
				case 2:
					return enhancementCostBalancingData.Tier2FusionXP;
				case 3:
					return enhancementCostBalancingData.Tier3FusionXP;
				case 4:
					return enhancementCostBalancingData.Tier4FusionXP;
				case 5:
					return enhancementCostBalancingData.Tier5FusionXP;
			}

			return 0;
		}

		private int GetFusionGoldCostForItem(int itemLevel, int itemTier, SacBalancingDataService sacBalancingDataService)
		{
			var enhancementCostBalancingData = sacBalancingDataService.GetBalancingData<EnhancementCostBalancingData>(itemLevel.ToString(CultureInfo.InvariantCulture));
			if(enhancementCostBalancingData == null)
			{
				m_logger.Error($"Couldn't find enhancement cost balancing data for item level: {itemLevel}");
				return 0;
			}

			switch(itemTier)
			{
				case 1:
					return enhancementCostBalancingData.Tier1Cost;
				case 2:
					return enhancementCostBalancingData.Tier2Cost;
				case 3:
					return enhancementCostBalancingData.Tier3Cost;
				case 4:
					return enhancementCostBalancingData.Tier4Cost;
				case 5:
					return enhancementCostBalancingData.Tier5Cost;
			}

			return 0;
		}

		public bool IsSpiritSoul(InventorySubType inventorySubType)
		{
			return (inventorySubType == InventorySubType.SpiritSoulArmorRating
			        || inventorySubType == InventorySubType.SpiritSoulCritChance
			        || inventorySubType == InventorySubType.SpiritSoulDRfromPlayers
			        || inventorySubType == InventorySubType.SpiritSoulEvade
			        || inventorySubType == InventorySubType.SpiritSoulLifePerKill
			        || inventorySubType == InventorySubType.SpiritSoulMagicResist
			        || inventorySubType == InventorySubType.SpiritSoulPenetration
			        || inventorySubType == InventorySubType.SpiritSoulReducedCooldown
			        || inventorySubType == InventorySubType.SpiritSoulResilience
			        || inventorySubType == InventorySubType.SpiritSoulSkillDamage
			        || inventorySubType == InventorySubType.SpiritSoulThorns
			        || inventorySubType == InventorySubType.SpiritSoulUltimate
			        );
		}


		public bool IsItemEvolvable(int itemRarity, int itemMaxRarity, int itemFusionLevel)
		{
			// An item evolves only when it can still gain rarity and has reached the level cap of
			// its current rarity. Example: rarity 3 needs fusion level 20 or more.
			if(itemRarity >= itemMaxRarity || itemRarity < 2)
				return false;

			// Math.Max has no effect here because the check above already guarantees itemRarity is
			// at least 2.
			var currentEvolutionMaxLevel = Math.Max((itemRarity - 1) * 10, 0);

			if(itemFusionLevel < currentEvolutionMaxLevel)
				return false;

			return true;
		}

		public List<InventoryData> StackInventoryDatas(List<InventoryData> inventoryDataList)
		{
			var runningInventorDataList = new List<InventoryData>();

			foreach(var inventoryData in inventoryDataList)
			{
				if(inventoryData.Subtype == (int)InventorySubType.None)
				{
					//Defective item
					continue;
				}

				// Matching is by Name only, and the first entry with that name collects the whole
				// stack. A non-stackable item is always added as its own copy.
				var matchingInventoryData = runningInventorDataList.Find(invData => invData.Name == inventoryData.Name);

				if(inventoryData.IsStackable() && matchingInventoryData != null)
				{
					// This updates the copy held in the result list, so the caller's input items
					// are not changed by stacking.
					matchingInventoryData.Value += inventoryData.Value;
				}
				else
				{
					// Copies are added so that later stacking never writes back into the input
					// list.
					runningInventorDataList.Add(new InventoryData(inventoryData));
				}
			}

			return runningInventorDataList;
		}

		/// <summary>
		/// Modifies the list of loot items so that it incorporates enough new items to satisfy all loot modifiers
		/// </summary>
		/// <param name="inventoryDataList"></param>
		/// <param name="lootModifiers"></param>
		public void ModifyLoot(ref List<InventoryData> inventoryDataList, List<KeyValuePair<InventorySubType, float>> lootModifiers)
		{
			var newInventoryData = new List<InventoryData>();
			foreach(var inventoryData in inventoryDataList)
			{
				// A missing modifier comes back as a default pair whose Key is None, which the
				// next check treats as "no modifier". This means a modifier keyed on None can
				// never apply.
				var lootModifier = lootModifiers.FirstOrDefault(x => (int)x.Key == inventoryData.Subtype);
				if(lootModifier.Key != InventorySubType.None)
				{
					if(inventoryData.IsStackable())
					{
						//If stackable, we can just multiply the number
						inventoryData.Value = (int)(inventoryData.Value * lootModifier.Value);
					}
					else
					{
						//If not stackable, we need to add new items to the list
						for(var i = 0; i < (int)lootModifier.Value; i++)
						{
							// The enum member name is used as the balancing name id. If it does
							// not resolve, CreateLootItem returns null and nothing is added.
							var nameId = Enum.GetName(typeof(InventorySubType), lootModifier.Key);
							var newItem = CreateLootItem(lootModifier.Key, nameId, 1);
							if(newItem != null)
								newInventoryData.Add(newItem);
						}
					}
				}
			}

			// New items are gathered separately and appended after the loop, because adding to the
			// list while enumerating it would throw.
			inventoryDataList.AddRange(newInventoryData);
		}

		public int GetNeededInventorySlots(List<InventoryData> inventoryDataList)
		{
			// Only entries shown in the inventory take a slot; a null or empty list needs none.
			return inventoryDataList != null && inventoryDataList.Count > 0 ? inventoryDataList.FindAll(inventoryData => inventoryData.IsDisplayedInInventory()).Count : 0;
		}

		public bool CanItemBePutOnAStack(List<InventoryData> inventoryDataList, InventoryData inventoryDataToCheck)
		{
			// A stackable, displayed item needs no new slot when an entry with the same Name
			// already exists.
			return inventoryDataToCheck.IsDisplayedInInventory() && inventoryDataToCheck.IsStackable() && inventoryDataList.Exists(inventoryData => inventoryData.Name == inventoryDataToCheck.Name);
		}

		public InventoryData CreateLootItem(InventorySubType inventorySubType, string nameId, int value, string id = null)
		{
			var inventoryData = new InventoryData
			{
				Id = id,
				Type = (int)GetInventoryTypeFromInventorySubType(inventorySubType),
				Subtype = (int)inventorySubType,
				Value = value,
				Name = SacBalancingDataService.NameIdToDatabaseId(nameId),
				FusionXp = 0,
				WeaponSkill = 0
			};

			//In case the nameId is not found
			return inventoryData.Name == 0 ? null : inventoryData;
		}

		public Dictionary<InventorySubType, InventoryData> GetEquippedItemsAsInventoryData(CharacterData character, List<InventoryData> inventoryList)
		{
			// A null result means no equipment data, which is different from an empty dictionary.
			if(character.EquippedItems == null)
			{
				return null;
			}

			var equippedItems = new Dictionary<InventorySubType, InventoryData>(character.EquippedItems.Count);
			foreach(var equippedItem in character.EquippedItems)
			{
				// Equipped entries whose id is not found in the inventory are skipped, so the
				// result can hold fewer entries than EquippedItems.
				var inventoryData = inventoryList.FirstOrDefault(x => x.Id == equippedItem.Value);
				if(inventoryData != null)
				{
					equippedItems.Add(equippedItem.Key, inventoryData);
				}
			}

			return equippedItems;
		}


		public Dictionary<SpiritSlot, InventoryData> GetEquippedSpiritsAsInventoryData(CharacterData character, List<InventoryData> inventoryList)
		{
			if(character.EquippedSpirits == null)
			{
				return null;
			}

			var equippedSpirits = new Dictionary<SpiritSlot, InventoryData>(character.EquippedSpirits.Count);
			foreach(var equippedSpirit in character.EquippedSpirits)
			{
				// Spirits whose id is not found in the inventory are skipped the same way.
				var inventoryData = inventoryList.FirstOrDefault(x => x.Id == equippedSpirit.Value);
				if(inventoryData != null)
				{
					equippedSpirits.Add(equippedSpirit.Key, inventoryData);
				}
			}

			return equippedSpirits;
		}

		public int GetMasteryFromInventory(List<InventoryData> inventoryList)
		{
			var mastery = 0;

			foreach(var inventoryData in inventoryList)
			{
				// Mastery is the sum of the Value of every skill and spirit entry.
				if(inventoryData.Type == (int)InventoryType.Skill ||
				   inventoryData.Type == (int)InventoryType.Spirit)
				{
					mastery += inventoryData.Value;
				}
			}

			return mastery;
		}

		public int GetCombatPower(CharacterData characterData, List<InventoryData> inventory)
		{
			var unitAttributeSystemSetup = new CharacterSetupElement(characterData.CharacterId, characterData.Level, characterData.EquippedItems, characterData.EquippedSkills, characterData.EquippedSpirits, inventory, false);

			var unitAttributeSystem = new UnitAttributeSystem(unitAttributeSystemSetup, SacBalancingDataService, m_logger);
			return unitAttributeSystem.GetCombatPower();
		}

		public string GetSpiritNameFromSpiritSoul(string spiritSoulName)
		{
			// This removes every "Soul" in the name, not only a suffix.
			return spiritSoulName.Replace("Soul", "");
		}
	}
}
