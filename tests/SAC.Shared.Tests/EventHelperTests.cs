using System;
using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class EventHelperTests
    {
        private static readonly DateTime Today = DateTime.UtcNow.Date;

        private static EventHelper Events(Game game)
        {
            return new EventHelper(game.Logger, game.Balancing, game.Timing, game.Requirements);
        }

        private static EventBalancingData PurchaseEvent(DateTime start, int runningDays = 2)
        {
            return new EventBalancingData { NameId = "Purchase", EventType = EventType.PurchaseEvent, Recurring = EventRecurringType.StartDate, StartDate = start.ToString("d.M.yyyy"), RunningDays = runningDays, CurrencyRewards = new List<string> { "Gold" } };
        }

        [Fact]
        public void PurchaseEventFulfilledAtItsStartIsNoLongerOffered()
        {
            var purchaseEvent = PurchaseEvent(Today);
            var game = new Game().With(purchaseEvent);
            var events = Events(game);
            var tracking = new Dictionary<string, PurchaseEventData> { { "Purchase", new PurchaseEventData { LastFulfillmentTimestamp = game.Timing.GetTimestamp(Today) } } };

            Assert.True(events.IsEventFulfilled(purchaseEvent, tracking));
            Assert.Empty(events.GetCurrentValidPurchaseEventDataBalancingData(tracking, new CharacterData(), new List<InventoryData>()));
        }
    }
}
