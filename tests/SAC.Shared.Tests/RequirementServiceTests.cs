using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class RequirementServiceTests
    {
        private static readonly long Now = new Game().Timing.GetCurrentTimestamp();

        internal static List<Requirement> Req(RequirementType type, RequirementCompareType compare, string value)
        {
            return new List<Requirement> { new Requirement { RequirementType = type, RequirementCompareType = compare, RequirementValue = value } };
        }

        [Fact]
        public void ShopPathChecksMonthlyPayoutAndPurchasedDiamondsApart()
        {
            var requirements = new Game().Requirements;
            var character = new CharacterData { CharacterStatsData = new CharacterStatsData { BoughtShopOffer = new Dictionary<string, KeyValuePair<int, long>> { { "Payout", new KeyValuePair<int, long>(1, Now - 40 * 86400) } } } };
            bool Shop(List<Requirement> requirement) => requirements.IsRequirementFulfilled(requirement, character, new List<InventoryData>(), new PlayerVipData { Diamonds = 50 }, null, null, 0);

            Assert.True(Shop(Req(RequirementType.IsMonthlyPayoutAvailable, RequirementCompareType.None, "Payout")));
            Assert.True(Shop(Req(RequirementType.PurchasedDiamonds, RequirementCompareType.HigherOrEqual, "50")));
            Assert.False(Shop(Req(RequirementType.PurchasedDiamonds, RequirementCompareType.Higher, "50")));
        }
    }
}
