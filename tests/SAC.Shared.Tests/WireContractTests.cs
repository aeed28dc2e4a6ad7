using System.Collections.Generic;
using Chimera.Library.Components.DotNet;
using SAC.Shared.DTO;
using SAC.Shared.DTO.Shop;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class WireContractTests
    {
        private readonly ProtobufSerializer m_serializer = new ProtobufSerializer();

        [Fact]
        public void RequestAndResponseComeBackAsTheirOwnTypes()
        {
            BaseRequestDTO request = new BuyShopOfferRequestDTO { UserToken = "token", CharacterId = "Knight", ShopOfferNameId = "Offer_1" };
            var requestRead = Assert.IsType<BuyShopOfferRequestDTO>(m_serializer.Deserialize<BaseRequestDTO>(m_serializer.SerializeToBytes(request)));
            Assert.Equal(("token", "Knight", "Offer_1"), (requestRead.UserToken, requestRead.CharacterId, requestRead.ShopOfferNameId));

            BaseResponseDTO response = new BuyShopOfferResponseDTO { Character = new CharacterData { CharacterId = "Knight", Level = 7 } };
            var responseRead = Assert.IsType<BuyShopOfferResponseDTO>(m_serializer.Deserialize<BaseResponseDTO>(m_serializer.SerializeToBytes(response)));
            Assert.Equal(7, responseRead.Character.Level);
        }
    }
}
