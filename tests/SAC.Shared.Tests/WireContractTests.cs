/*
 * Sends data through the protobuf serializer the wire uses and checks that it comes back
 * unchanged. Requests and responses are written as their concrete types and read back through
 * their base types, so the serializer must record each subtype. Balancing entries and character
 * models are checked field by field, including key-value prices, requirement lists, enum-keyed
 * dictionaries and nested stats.
 */
using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using Chimera.Library.Components.DotNet;
using SAC.Shared.DTO;
using SAC.Shared.DTO.Shop;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class WireContractTests
    {
        /// <summary>
        /// One serializer instance is shared by both tests in an instance of this class.
        /// </summary>
        private readonly ProtobufSerializer m_serializer = new ProtobufSerializer();

        [Fact]
        public void RequestAndResponseComeBackAsTheirOwnTypes()
        {
            BaseRequestDTO request = new BuyShopOfferRequestDTO { UserToken = "token", CharacterId = "Knight", ShopOfferNameId = "Offer_1" };
            // Reading through BaseRequestDTO must still give a BuyShopOfferRequestDTO with all
            // three fields intact.
            var requestRead = Assert.IsType<BuyShopOfferRequestDTO>(m_serializer.Deserialize<BaseRequestDTO>(m_serializer.SerializeToBytes(request)));
            Assert.Equal(("token", "Knight", "Offer_1"), (requestRead.UserToken, requestRead.CharacterId, requestRead.ShopOfferNameId));

            BaseResponseDTO response = new BuyShopOfferResponseDTO { Character = new CharacterData { CharacterId = "Knight", Level = 7 } };
            // The same holds for responses, including the nested character's level.
            var responseRead = Assert.IsType<BuyShopOfferResponseDTO>(m_serializer.Deserialize<BaseResponseDTO>(m_serializer.SerializeToBytes(response)));
            Assert.Equal(7, responseRead.Character.Level);
        }

        [Fact]
        public void BalancingEntryAndModelRoundTrip()
        {
            // Covers a float span, a key-value shop price and a one-entry requirement list in a
            // single loot entry.
            var loot = new LootBalancingData { NameId = "Loot", InventorySubType = InventorySubType.Gold, Value = 5, Span = 1.5f, ShopPrice = new KeyValuePair<InventorySubType, float>(InventorySubType.Diamond, 2.5f), Requirement = RequirementServiceTests.Req(RequirementType.CharacterLevel, RequirementCompareType.Higher, "3") };
            var lootRead = m_serializer.Deserialize<LootBalancingData>(m_serializer.SerializeToBytes(loot));
            Assert.Equal((InventorySubType.Gold, 5, 1.5f, loot.ShopPrice), (lootRead.InventorySubType, lootRead.Value, lootRead.Span, lootRead.ShopPrice));
            Assert.Equal((RequirementType.CharacterLevel, RequirementCompareType.Higher, "3"), (lootRead.Requirement[0].RequirementType, lootRead.Requirement[0].RequirementCompareType, lootRead.Requirement[0].RequirementValue));

            // The equipped-items dictionary is keyed by an enum, and LastShopTime sits inside the
            // nested stats object.
            var character = new CharacterData { CharacterId = "Knight", EquippedItems = new Dictionary<InventorySubType, string> { { InventorySubType.MainHand, "12" } }, CharacterStatsData = new CharacterStatsData { LastShopTime = 1234 } };
            var characterRead = m_serializer.Deserialize<CharacterData>(m_serializer.SerializeToBytes(character));
            Assert.Equal(("Knight", "12", 1234L), (characterRead.CharacterId, characterRead.EquippedItems[InventorySubType.MainHand], characterRead.CharacterStatsData.LastShopTime));
        }
    }
}
