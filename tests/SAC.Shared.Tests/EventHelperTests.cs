/*
 * Checks which events count as active on a day and how the loot modifiers of events are gathered.
 * It also follows a purchase event from being found for a shop offer to being fulfilled and
 * claimed. Events are built relative to the current UTC date, either from a start date written day
 * first or as weekly events whose recurrence is a weekday name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class EventHelperTests
    {
        /// <summary>
        /// Read once; every event date in these tests is an offset from it.
        /// </summary>
        private static readonly DateTime Today = DateTime.UtcNow.Date;
        /// <summary>
        /// Level 10 is below the level 50 that the Locked event asks for.
        /// </summary>
        private static readonly CharacterData Character = new CharacterData { Level = 10 };

        private static EventBalancingData StartDateEvent(string nameId, int startInDays, int runningDays, EventType eventType = EventType.AdventureDay)
        {
            // Writes the start date day first, without leading zeros.
            return new EventBalancingData { NameId = nameId, EventType = eventType, Recurring = EventRecurringType.StartDate, StartDate = Today.AddDays(startInDays).ToString("d.M.yyyy"), RunningDays = runningDays };
        }

        private static EventBalancingData WeeklyEvent(string nameId, int startInDays, int runningDays)
        {
            // The recurrence is the EventRecurringType member named after the weekday that lies
            // startInDays days away.
            return new EventBalancingData { NameId = nameId, EventType = EventType.AdventureDay, Recurring = Enum.Parse<EventRecurringType>(Today.AddDays(startInDays).DayOfWeek.ToString()), RunningDays = runningDays };
        }

        private static EventBalancingData PurchaseEvent(DateTime start, List<string> currencyRewards)
        {
            // Runs two days and is tied to the shop offer Offer and the shop category Category; in
            // these tests, whether it is claimable follows whether currency rewards are set.
            return new EventBalancingData { NameId = "Purchase", EventType = EventType.PurchaseEvent, Recurring = EventRecurringType.StartDate, StartDate = start.ToString("d.M.yyyy"), RunningDays = 2, CurrencyRewards = currencyRewards, ActiveInShopOffers = new List<string> { "Offer" }, ActiveInShopCategory = "Category" };
        }

        [Fact]
        public void EventsOfTodayAreThoseRunningNow()
        {
            var weeklyToday = WeeklyEvent("WeeklyToday", 0, 1);
            // Ended stopped three days ago, Future begins in three days, WeeklyEnded ran only
            // yesterday, WeeklyLong started two days ago and lasts three, and Locked fails its
            // level requirement.
            var events = new Game().With(
                StartDateEvent("Running", 0, 2), StartDateEvent("Ended", -5, 2), StartDateEvent("Future", 3, 1), StartDateEvent("Purchase", 0, 2, EventType.PurchaseEvent),
                weeklyToday, WeeklyEvent("WeeklyEnded", -1, 1), WeeklyEvent("WeeklyLong", -2, 3),
                new EventBalancingData { NameId = "Locked", Recurring = EventRecurringType.StartDate, StartDate = Today.ToString("d.M.yyyy"), RunningDays = 1, EventType = EventType.AdventureDay, Requirement = RequirementServiceTests.Req(RequirementType.CharacterLevel, RequirementCompareType.Higher, "50") }).Events;

            // Results keep the order of the balancing list; with a type given the purchase event
            // is left out, and without one it is included.
            Assert.Equal(new[] { "Running", "WeeklyToday", "WeeklyLong" }, events.GetActiveEventBalancingDataForADay(Character, null, EventType.AdventureDay).Select(e => e.NameId));
            Assert.Equal(new[] { "Running", "Purchase", "WeeklyToday", "WeeklyLong" }, events.GetActiveEventBalancingDataForADay(Character, null).Select(e => e.NameId));
            // Looking three days ahead takes in Future.
            Assert.Contains("Future", events.GetAllActiveEventBalancingDataForTheNextDays(EventType.AdventureDay, 3, Character, null).Select(e => e.NameId));
            Assert.True(events.IsAnyEventActive(EventType.PurchaseEvent, Character, null));
            Assert.True(events.IsEventActive(weeklyToday));
            // With true, the start of the next occurrence, a week from today, is expected, since
            // the weekly event began today.
            Assert.Equal(new Game().Timing.GetTimestamp(Today.AddDays(7)), events.GetEventStartTimestamp(weeklyToday, true));
        }

        [Fact]
        public void WithoutEventBalancingNoEventIsActive()
        {
            // With no event balancing at all the result is null, not an empty list.
            var events = new Game().Events;

            Assert.Null(events.GetActiveEventBalancingDataForADay(Character, null));
            Assert.False(events.IsAnyEventActive(EventType.None, Character, null));
        }

        [Fact]
        public void LootModifiersOfAllEventsAreListedTogether()
        {
            var events = new Game().Events;
            // Every pair from every event is listed in event order, so Gold appears twice; an
            // event without modifiers adds nothing, and a null list gives null.
            var modifiers = events.GetLootModifiers(new List<EventBalancingData>
            {
                new EventBalancingData { LootModifier = new Dictionary<InventorySubType, float> { { InventorySubType.Gold, 2 } } },
                new EventBalancingData { LootModifier = new Dictionary<InventorySubType, float> { { InventorySubType.Gold, 1.5f }, { InventorySubType.Orb, 3 } } },
                new EventBalancingData()
            });

            Assert.Equal(new[] { (InventorySubType.Gold, 2f), (InventorySubType.Gold, 1.5f), (InventorySubType.Orb, 3f) }, modifiers.Select(m => (m.Key, m.Value)));
            Assert.Null(events.GetLootModifiers(null));
        }

        [Fact]
        public void PurchaseEventIsFoundFulfilledAndClaimed()
        {
            var purchaseEvent = PurchaseEvent(Today, new List<string> { "Gold" });
            // Offer sits in another category but is named by the event, InCategory only shares the
            // event's category, and Elsewhere has neither.
            var events = new Game().With(purchaseEvent).With(new ShopOfferBalancingData { NameId = "Offer", CategoryId = "Other" }, new ShopOfferBalancingData { NameId = "InCategory", CategoryId = "Category" }, new ShopOfferBalancingData { NameId = "Elsewhere", CategoryId = "Other" }).Events;
            // Starts null and is passed by ref, so the calls may set it; by the time the
            // fulfilment is moved it holds a Purchase entry.
            Dictionary<string, PurchaseEventData> tracking = null;

            Assert.True(events.TryGetActivePurchaseEventForShopOffer("Offer", Character, null, ref tracking, out var found));
            Assert.Same(purchaseEvent, found);
            Assert.True(events.TryGetActivePurchaseEventForShopOffer("InCategory", Character, null, ref tracking, out _));
            Assert.False(events.TryGetActivePurchaseEventForShopOffer("Elsewhere", Character, null, ref tracking, out _));
            // A shop offer without balancing data finds no event.
            Assert.False(events.TryGetActivePurchaseEventForShopOffer("Unknown", Character, null, ref tracking, out _));
            Assert.False(events.IsEventFulfilled(purchaseEvent, tracking));

            // With rewards, fulfilling makes the event claimable but not yet claimed, and a
            // fulfilled event is no longer listed as valid.
            events.SetPurchaseEventDataFulfilledOrClaimed(purchaseEvent, ref tracking);
            Assert.True(events.IsEventClaimable(purchaseEvent));
            Assert.True(events.IsEventFulfilled(purchaseEvent, tracking));
            Assert.False(events.IsEventClaimed(purchaseEvent, tracking));
            Assert.Empty(events.GetCurrentValidPurchaseEventDataBalancingData(tracking, Character, null));

            // The fulfilment is moved one second earlier before the claim, so the two timestamps
            // differ even within one second; after the claim the event counts as claimed, no
            // longer as fulfilled.
            tracking["Purchase"].LastFulfillmentTimestamp -= 1;
            events.SetPurchaseEventDataFulfilledOrClaimed(purchaseEvent, ref tracking, true);
            Assert.False(events.IsEventFulfilled(purchaseEvent, tracking));
            Assert.True(events.IsEventClaimed(purchaseEvent, tracking));
        }

        [Fact]
        public void PurchaseEventWithoutRewardsIsClaimedOnFulfilment()
        {
            var purchaseEvent = PurchaseEvent(Today, null);
            var events = new Game().With(purchaseEvent).Events;
            var tracking = new Dictionary<string, PurchaseEventData> { { "Purchase", new PurchaseEventData() } };

            // Without currency rewards there is nothing to claim, so fulfilling marks the event
            // claimed at once.
            events.SetPurchaseEventDataFulfilledOrClaimed(purchaseEvent, ref tracking);

            Assert.False(events.IsEventClaimable(purchaseEvent));
            Assert.True(events.IsEventClaimed(purchaseEvent, tracking));
        }

        [Fact]
        public void PurchaseEventFulfilledAtItsStartIsNoLongerOffered()
        {
            var purchaseEvent = PurchaseEvent(Today, new List<string> { "Gold" });
            var game = new Game().With(purchaseEvent);
            var events = game.Events;
            // A fulfilment at the event's exact start timestamp counts, so the event is not
            // offered again.
            var tracking = new Dictionary<string, PurchaseEventData> { { "Purchase", new PurchaseEventData { LastFulfillmentTimestamp = game.Timing.GetTimestamp(Today) } } };

            Assert.True(events.IsEventFulfilled(purchaseEvent, tracking));
            Assert.Empty(events.GetCurrentValidPurchaseEventDataBalancingData(tracking, Character, null));
        }
    }
}
