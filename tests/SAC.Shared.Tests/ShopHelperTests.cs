using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class ShopHelperTests
    {
        private static readonly long Now = new Game().Timing.GetCurrentTimestamp();

        private static ShopHelper Shop(Game game)
        {
            return new ShopHelper(game.Logger, game.Timing, game.Requirements, game.Balancing);
        }

        [Fact]
        public void DurationOfferIsValidWithoutEvaluatingItsOwnSeriesRequirement()
        {
            var offer = new SpecialOfferBalancingData { NameId = "SO", PartOfSeries = "Series", AllowedTimesOfPurchase = 1, DurationInMinutes = 60, DisplayRequirements = RequirementServiceTests.Req(RequirementType.SOWithSeriesIsActive, RequirementCompareType.None, "Series") };
            var shop = Shop(new Game().With(offer));
            var offerData = new SpecialOfferData { OfferActivationTimeStamp = Now - 60 };

            Assert.True(shop.IsSpecialOfferValid(offer, new CharacterData(), new List<InventoryData>(), offerData, new PlayerVipData(), new Dictionary<string, SpecialOfferData> { { "SO", offerData } }, shop, 0));
        }
    }
}
