/*
 * Decides which events from the balancing data apply to a character on a given day, and tracks
 * purchase-event progress. GetActiveEventBalancingDataForADay is the core filter. It reads every
 * EventBalancingData, drops those of another type or with unmet requirements, and keeps fixed-date
 * events whose window covers the timestamp plus weekly events that match the weekday or are still
 * running. The forecast, loot-modifier and purchase-event methods all build on it. Purchase
 * progress lives in a caller-owned dictionary of PurchaseEventData keyed by event NameId, whose
 * fulfillment and claim timestamps are compared with the current period start from
 * GetEventStartTimestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Interfaces;
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class EventHelper
    {
        private readonly ILogger m_logger;
        private readonly SacBalancingDataService m_sacBalancingDataService;
        private readonly TimeSynchronizationServiceImpl m_timingService;
        private readonly RequirementService m_requirementService;

        /// <summary>
        /// Converts a DayOfWeek into the matching recurring value; all seven days are keys, so the
        /// weekday lookup in the day filter always finds an entry.
        /// </summary>
        public readonly Dictionary<DayOfWeek, EventRecurringType> m_WeekdaysMapping = new Dictionary<DayOfWeek, EventRecurringType>
        {
            {DayOfWeek.Monday, EventRecurringType.Monday},
            {DayOfWeek.Tuesday, EventRecurringType.Tuesday},
            {DayOfWeek.Wednesday, EventRecurringType.Wednesday},
            {DayOfWeek.Thursday, EventRecurringType.Thursday},
            {DayOfWeek.Friday, EventRecurringType.Friday},
            {DayOfWeek.Saturday, EventRecurringType.Saturday},
            {DayOfWeek.Sunday, EventRecurringType.Sunday}
        };

        /// <summary>
        /// Inverse of m_WeekdaysMapping, used to turn a weekly event's recurring value back into a
        /// DayOfWeek; StartDate is not a key, so only the seven day values may be looked up here
        /// without a KeyNotFoundException.
        /// </summary>
        public readonly Dictionary<EventRecurringType, DayOfWeek> m_DayOfWeekMapping = new Dictionary<EventRecurringType, DayOfWeek>
        {
            {EventRecurringType.Monday, DayOfWeek.Monday},
            {EventRecurringType.Tuesday, DayOfWeek.Tuesday},
            {EventRecurringType.Wednesday, DayOfWeek.Wednesday},
            {EventRecurringType.Thursday, DayOfWeek.Thursday},
            {EventRecurringType.Friday, DayOfWeek.Friday},
            {EventRecurringType.Saturday, DayOfWeek.Saturday},
            {EventRecurringType.Sunday, DayOfWeek.Sunday},
        };

        public EventHelper(ILogger logger, SacBalancingDataService sacBalancingDataService, TimeSynchronizationServiceImpl timingService, RequirementService requirementService)
        {
            m_logger = logger;
            m_sacBalancingDataService = sacBalancingDataService;
            m_timingService = timingService;
            m_requirementService = requirementService;
        }

        /// <summary>
        /// True only when the day filter returns a non-empty list for this type at the current
        /// time; a missing provider yields null and so gives false.
        /// </summary>
        public bool IsAnyEventActive(EventType eventType, CharacterData characterData,
            List<InventoryData> inventoryList)
        {
            var activeEvents = GetActiveEventBalancingDataForADay(characterData, inventoryList, eventType);
            return activeEvents != null && activeEvents.Count > 0;
        }

        /// <summary>
        /// Half-open window: active from the start second inclusive to the end second exclusive,
        /// both for the present period. Example: start 1000 with RunningDays 1 ends at 87400, so at
        /// 87400 the event is no longer active.
        /// </summary>
        public bool IsEventActive(EventBalancingData eventBalancingData)
        {
            return GetEventStartTimestamp(eventBalancingData) <= m_timingService.GetCurrentTimestamp() &&
                   GetEventEndTimestamp(eventBalancingData) > m_timingService.GetCurrentTimestamp();
        }

        /// <summary>
        /// Returns events of eventType, or of every type when None, whose requirements the
        /// character and inventory meet and which apply on the day of timestampToBaseActivationOn,
        /// in provider order; returns null only when no EventBalancingData provider exists.
        /// </summary>
        public List<EventBalancingData> GetActiveEventBalancingDataForADay(CharacterData characterData,
            List<InventoryData> inventoryList, EventType eventType = EventType.None,
            long timestampToBaseActivationOn = 0)
        {
            // Zero is read as now, so activation can never be based on timestamp zero itself.
            if (timestampToBaseActivationOn == 0)
            {
                timestampToBaseActivationOn = m_timingService.GetCurrentTimestamp();
            }
            
            var eventBalancingDataProvider =
                m_sacBalancingDataService.GetBalancingDataProvider<EventBalancingData>();
            if (eventBalancingDataProvider == null)
            {
                m_logger.ErrorFormat("GetActiveEventBalancingData: No EventBalancingData provider found!");
                return null;
            }

            // Weekday of the target timestamp, compared below with each weekly event's recurring
            // day.
            var weekDay = m_WeekdaysMapping[m_timingService.GetDateTimeFromTimestamp(timestampToBaseActivationOn).DayOfWeek];
            var eventBalancingDataList = eventBalancingDataProvider.GetBalancingDataList();
            var activeEventBalancingData = new List<EventBalancingData>();
            for (int i = 0; i < eventBalancingDataList.Count; i++)
            {
                EventBalancingData eventBalancingData = eventBalancingDataList[i];
                if (eventType != EventType.None && eventBalancingData.EventType != eventType)
                {
                    continue;
                }

                // Requirements are checked before any date math, so an event whose requirement
                // fails is skipped even while it is running.
                if (!m_requirementService.IsRequirementFulfilled(eventBalancingData.Requirement, characterData, inventoryList))
                {
                    continue;
                }
                
                // Fixed-date events are judged against the target timestamp. Weekly events pass
                // when the target weekday equals their recurring day, or when the && pair holds;
                // && binds tighter than ||, and that pair compares the present period's start and
                // end with the current time from the timing service, not with the target.
                if (eventBalancingData.Recurring == EventRecurringType.StartDate)
                {
                    var unixStartTime = eventBalancingData.StartDateUnixTimestamp();
                    
                    // Example: a start of 1000 with RunningDays 2 gives an end of 1000 + 172800 =
                    // 173800, so the target must lie in [1000, 173800).
                    var runningDaysInSeconds = eventBalancingData.RunningDays * 24 * 60 * 60;
                    var unixEndTime = unixStartTime + runningDaysInSeconds;

                    if (timestampToBaseActivationOn >= unixStartTime &&
                        timestampToBaseActivationOn < unixEndTime)
                    {
                        activeEventBalancingData.Add(eventBalancingData);
                    }
                }
                else
                {
                    // Check if any recurring event is active right now OR 
                    // if even if the day is not the right one to start an event, 
                    // the recurring balancing is currently active (for example long running recurring balancing which already started last week)
                    if (eventBalancingData.Recurring == weekDay ||
                        GetEventStartTimestamp(eventBalancingData) <= m_timingService.GetCurrentTimestamp() &&
                        GetEventEndTimestamp(eventBalancingData) > m_timingService.GetCurrentTimestamp())
                    {
                        activeEventBalancingData.Add(eventBalancingData);
                    }
                }
            }
            return activeEventBalancingData;
        }

        /// <summary>
        /// Today's active purchase events minus those whose tracking entry shows a fulfillment or
        /// claim in the current period, so an event already used this period is not offered again.
        /// </summary>
        public List<EventBalancingData> GetCurrentValidPurchaseEventDataBalancingData(
            Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary, CharacterData characterData, List<InventoryData> inventoryList)
        {
            List<EventBalancingData> eventBalancingDataList = GetActiveEventBalancingDataForADay(characterData, inventoryList, EventType.PurchaseEvent);
            RemoveFulfilledOrClaimedEvents(ref eventBalancingDataList, currentPurchaseEventDataDictionary);
            return eventBalancingDataList;
        }

        public List<EventBalancingData> GetAllActiveEventBalancingDataForTheNextDays(EventType eventType, int daysToForecast, CharacterData characterData, List<InventoryData> inventoryList)
        {
            var eventBalancingDataList = new List<EventBalancingData>();

            // Runs daysToForecast + 1 times, starting with today: daysToForecast 2 checks now, now
            // + 86400 and now + 172800.
            for (int i = 0; i < daysToForecast + 1; i++)
            {
                var dailyEventBalancingDataList = GetActiveEventBalancingDataForADay(characterData, inventoryList, eventType,
                    m_timingService.GetCurrentTimestamp() + i * 3600 * 24);
                for (int j = 0; j < dailyEventBalancingDataList.Count; j++)
                {
                    // An event active on several of those days is added once, at the first day it
                    // shows up, using the list's default equality.
                    if(!eventBalancingDataList.Contains(dailyEventBalancingDataList[j])) eventBalancingDataList.Add(dailyEventBalancingDataList[j]);
                }
            }

            return eventBalancingDataList;
        }

        /// <summary>
        /// Flattens the LootModifier entries of every given event into one list, in event order.
        /// Entries for the same sub type are kept side by side rather than merged, and events
        /// without modifiers add nothing. A null list gives null; an empty list gives an empty
        /// list.
        /// </summary>
        public List<KeyValuePair<InventorySubType, float>> GetLootModifiers(
            List<EventBalancingData> activeEventBalancingData)
        {
            if (activeEventBalancingData == null)
            {
                return null;
            }

            List<KeyValuePair<InventorySubType, float>> eventModifiersList =
                new List<KeyValuePair<InventorySubType, float>>(activeEventBalancingData.Count);
            foreach (EventBalancingData balancingData in activeEventBalancingData)
            {
                if (balancingData.LootModifier != null)
                {
                    foreach (KeyValuePair<InventorySubType, float> lootModifier in balancingData.LootModifier)
                    {
                        eventModifiersList.Add(new KeyValuePair<InventorySubType, float>(lootModifier.Key, lootModifier.Value));
                    }
                }
            }
            
            return eventModifiersList;
        }

        /// <summary>
        /// Returns the first valid purchase event that lists shopOfferNameId in ActiveInShopOffers
        /// or whose ActiveInShopCategory equals the offer's CategoryId. On a match it makes sure
        /// the caller's dictionary, created if null (hence ref), holds a PurchaseEventData under
        /// that event's NameId so fulfillment can be recorded later. An unknown offer is logged
        /// and, like no match, returns false with a null out value.
        /// </summary>
        public bool TryGetActivePurchaseEventForShopOffer(string shopOfferNameId, CharacterData characterData, List<InventoryData> inventoryList, ref Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary, out EventBalancingData eventBalancingData)
        {
            ShopOfferBalancingData shopOfferBalancingData =
                m_sacBalancingDataService.GetBalancingData<ShopOfferBalancingData>(shopOfferNameId);

            if (shopOfferBalancingData == null)
            {
                m_logger.ErrorFormat("ShopOfferBalancingData with NameId: '{0}' doesn't exist!", shopOfferNameId);
            }
            else
            {
                var activePurchaseEvents = GetCurrentValidPurchaseEventDataBalancingData(currentPurchaseEventDataDictionary, characterData, inventoryList);
                if (activePurchaseEvents != null && activePurchaseEvents.Count > 0)
                {
                    for (int i = 0; i < activePurchaseEvents.Count; i++)
                    {
                        if ((activePurchaseEvents[i].ActiveInShopOffers != null &&
                        activePurchaseEvents[i].ActiveInShopOffers.Contains(shopOfferNameId)) || 
                        activePurchaseEvents[i].ActiveInShopCategory.Equals(shopOfferBalancingData.CategoryId))
                        {
                            if(currentPurchaseEventDataDictionary == null) currentPurchaseEventDataDictionary = new Dictionary<string, PurchaseEventData>();
                            if (!currentPurchaseEventDataDictionary.ContainsKey(activePurchaseEvents[i].NameId))
                            {
                                currentPurchaseEventDataDictionary.Add(activePurchaseEvents[i].NameId, new PurchaseEventData());
                            }

                            eventBalancingData = activePurchaseEvents[i];
                            return true;
                        }
                    }
                }
            }

            eventBalancingData = null;
            return false;
        }

        /// <summary>
        /// Does nothing unless the dictionary already holds an entry for the event's NameId, such
        /// as the one TryGetActivePurchaseEventForShopOffer adds.
        /// </summary>
        public void SetPurchaseEventDataFulfilledOrClaimed(EventBalancingData activeEventBalancingData, ref Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary, bool onlySetClaimTimestamp = false)
        {
            PurchaseEventData purchaseEventData = null;

            if (currentPurchaseEventDataDictionary != null && currentPurchaseEventDataDictionary.TryGetValue(activeEventBalancingData.NameId, out purchaseEventData))
            {
                // Normally records fulfillment now; with onlySetClaimTimestamp the earlier
                // fulfillment time is kept.
                if (!onlySetClaimTimestamp)
                    purchaseEventData.LastFulfillmentTimestamp = m_timingService.GetCurrentTimestamp();

                // An event without currency rewards has nothing to claim, so fulfilling it also
                // stamps the claim time in the same call.
                if (onlySetClaimTimestamp || activeEventBalancingData.CurrencyRewards == null ||
                    activeEventBalancingData.CurrencyRewards.Count < 1)
                {
                    purchaseEventData.LastClaimedTimestamp = m_timingService.GetCurrentTimestamp();
                }
            }
        }
        
        /// <summary>
        /// Claimable means running now and carrying at least one currency reward.
        /// </summary>
        public bool IsEventClaimable(EventBalancingData eventBalancingData)
        {
            return IsEventActive(eventBalancingData) && eventBalancingData.CurrencyRewards != null &&
                   eventBalancingData.CurrencyRewards.Count > 0;
        }
        /// <summary>
        /// Fulfilled but not yet claimed: the last fulfillment falls in the current period and is
        /// later than the last claim. Example: period start 1000, fulfilled 1500, claimed 1200
        /// gives true; a claim at 1600 turns it false.
        /// </summary>
        public bool IsEventFulfilled(EventBalancingData eventBalancingData, Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary)
        {
            if (IsEventClaimable(eventBalancingData))
            {
                PurchaseEventData purchaseEventData = null;
                if (currentPurchaseEventDataDictionary != null &&
                    currentPurchaseEventDataDictionary.TryGetValue(eventBalancingData.NameId, out purchaseEventData))
                {
                    return GetEventStartTimestamp(eventBalancingData) <= purchaseEventData.LastFulfillmentTimestamp &&
                           purchaseEventData.LastFulfillmentTimestamp > purchaseEventData.LastClaimedTimestamp;
                }
            }

            return false;
        }

        /// <summary>
        /// Needs an active event with a fulfillment in the current period and a claim at or after
        /// that fulfillment; currency rewards are not required. Example: start 1000, fulfilled
        /// 1500, claimed 1500 gives true; no entry gives false.
        /// </summary>
        public bool IsEventClaimed(EventBalancingData eventBalancingData, Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary)
        {
            if (IsEventActive(eventBalancingData))
            {
                PurchaseEventData purchaseEventData = null;
                if (currentPurchaseEventDataDictionary != null &&
                    currentPurchaseEventDataDictionary.TryGetValue(eventBalancingData.NameId, out purchaseEventData))
                {
                    return GetEventStartTimestamp(eventBalancingData) <= purchaseEventData.LastFulfillmentTimestamp &&
                           !(purchaseEventData.LastFulfillmentTimestamp > purchaseEventData.LastClaimedTimestamp);
                }
            }

            return false;
        }

        /// <summary>
        /// Null or empty tracking leaves the list untouched, and events without an entry are kept.
        /// </summary>
        private void RemoveFulfilledOrClaimedEvents(ref List<EventBalancingData> eventBalancingDataList,
            Dictionary<string, PurchaseEventData> currentPurchaseEventDataDictionary)
        {
            if (currentPurchaseEventDataDictionary == null || currentPurchaseEventDataDictionary.Count < 1)
                return;

            // Walks backwards so RemoveAt shifts only entries already visited.
            for (var index = eventBalancingDataList.Count - 1; index >= 0; index--)
            {
                var key = eventBalancingDataList[index].NameId;
                PurchaseEventData purchaseEventData = null;
                if (!currentPurchaseEventDataDictionary.TryGetValue(key, out purchaseEventData))
                {
                    continue;
                }

                // For weekly events this start moves forward each week, so stamps from an earlier
                // week no longer remove the event.
                var startTimestamp = GetEventStartTimestamp(eventBalancingDataList[index]);
                // A timestamp exactly at the start counts, as in the "<=" start checks of
                // IsEventFulfilled and IsEventClaimed.
                if (purchaseEventData.LastFulfillmentTimestamp >= startTimestamp || purchaseEventData.LastClaimedTimestamp >= startTimestamp)
                {
                    eventBalancingDataList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// StartDate events return their fixed start. Weekly events return midnight of the latest
        /// matching weekday up to today, or one week later when getNextStartTimestamp is set.
        /// </summary>
        public long GetEventStartTimestamp(EventBalancingData eventBalancingData, bool getNextStartTimestamp = false)
        {
            long unixStartTimestamp = 0;
            if (eventBalancingData.Recurring == EventRecurringType.StartDate)
            {
                unixStartTimestamp = eventBalancingData.StartDateUnixTimestamp();
            }
            else
            {
                DayOfWeek dayOfWeek = m_DayOfWeekMapping[eventBalancingData.Recurring];
                DateTime presentTime = m_timingService.GetPresentTime();
                var dateNow = new DateTime(presentTime.Year, presentTime.Month, presentTime.Day);
                // Days back to the target weekday, always 0 to 6. Example: today Wednesday (3)
                // with target Monday (1) gives (7 + 2) % 7 = 2 days; today Monday with target
                // Wednesday gives 5 days, last week's Wednesday; the same day gives 0.
                var unixMondayOffset = (7 + (dateNow.DayOfWeek - dayOfWeek)) % 7 * 24 * 60 * 60;
                // The next-period flag adds 604800 seconds and so has no effect on StartDate
                // events.
                unixStartTimestamp = m_timingService.GetTimestamp(dateNow) - unixMondayOffset + (getNextStartTimestamp ? (7 * 24 * 60 * 60) : 0);
            }

            return unixStartTimestamp;
        }
        
        /// <summary>
        /// The end is the start plus RunningDays whole days, for the period the flag picks;
        /// RunningDays 3 adds 259200 seconds.
        /// </summary>
        public long GetEventEndTimestamp(EventBalancingData eventBalancingData, bool getNextEndTimestamp = false)
        {
            return GetEventStartTimestamp(eventBalancingData, getNextEndTimestamp) + eventBalancingData.RunningDays * (24 * 60 * 60);
        }
    }
}
