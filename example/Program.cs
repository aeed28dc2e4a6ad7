/*
 * Fills a balancing data service with names, chests and loot, and builds the requirement,
 * inventory and loot services on it. It then rolls a wooden chest three times for a level 5
 * character and keeps each roll as an inventory entry. The list is packed into one blob by
 * protobuf serialization and GZip compression, unpacked again, and printed with each entry's
 * NameId.
 */
using System;
using System.Collections.Generic;
using Chimera.Library.Components.DotNet;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using SAC.Shared.Services;

// What a client or server does: hand in its logger, serializer, compression and balancing data,
// then roll a chest for a character and keep the loot as an inventory blob.
var logger = new StandardErrorLogger();
// Holds one provider per balancing type; a second call for the same type replaces the first.
var balancingDataService = new SacBalancingDataService();
// Each NameId gets the database id that inventory entries carry in Name; the printout turns that
// id back into the NameId.
balancingDataService.SetBalancingDataProvider(new ListBalancingDataProvider<NamesBalancingData>(new List<NamesBalancingData>
{
	new NamesBalancingData { NameId = "Sword_Iron", DatabaseId = 1001 },
	new NamesBalancingData { NameId = "Gold", DatabaseId = 2001 }
}));
balancingDataService.SetBalancingDataProvider(new ListBalancingDataProvider<ChestBalancingData>(new List<ChestBalancingData>
{
	new ChestBalancingData { NameId = "Chest_Wood", ChestContent = new Dictionary<string, int> { { "Loot_Sword", 1 }, { "Loot_Gold", 3 } } }
}));
balancingDataService.SetBalancingDataProvider(new ListBalancingDataProvider<LootBalancingData>(new List<LootBalancingData>
{
	new LootBalancingData { NameId = "Loot_Sword", InventorySubType = InventorySubType.MainHand, ContentName = "Sword_Iron", LootLevel = 5, Value = 1 },
	new LootBalancingData { NameId = "Loot_Gold", InventorySubType = InventorySubType.Gold, ContentName = "Gold", Value = 100, Span = 20 }
}));

var timingService = new TimeSynchronizationServiceImpl();
// Services are built in dependency order: the loot service needs the requirement service and
// inventory helper made just before it.
var requirementService = new RequirementService(balancingDataService, timingService, logger);
var inventoryHelper = new InventoryHelper(logger, balancingDataService);
var lootService = new LootService(logger, balancingDataService, requirementService, inventoryHelper);

var character = new CharacterData { CharacterId = "Knight", Level = 5 };
var inventory = new List<InventoryData>();
// Each roll gets the same inventory list, which grows by one entry per pass.
for (var roll = 1; roll <= 3; roll++)
{
	var loot = lootService.RollChestsAndLoot(new Dictionary<string, int> { { "Chest_Wood", 1 } }, character, inventory, 2, 2);
	// Entry ids run from item-1 to item-3.
	inventory.Add(lootService.GetInventoryDataFromLootBalancingData(loot, inventoryId: "item-" + roll));
}

var inventoryBlobHelper = new InventoryBlobHelper(new ProtobufSerializer(), new GZipCompressionService());
var blob = inventoryBlobHelper.ToInventoryBlob(inventory);
Console.WriteLine("Packed " + inventory.Count + " items into " + blob.Length + " bytes:");
foreach (var item in inventoryBlobHelper.ToInventoryList(blob))
{
	Console.WriteLine("  " + item + " (" + balancingDataService.DatabaseIdToNameId(item.Name) + ")");
}
