/*
 * Stores one event's protobuf-serialized balancing record, mostly display, shop, reward and
 * notification settings plus loot modifiers per InventorySubType. StartDateUnixTimestamp turns the
 * textual StartDate into seconds since the Unix epoch, and requirement strings go through
 * RequirementHelper.
 */
using System;
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class EventBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public EventType EventType { get; set; }

        [ProtoMember(3)]
        public Dictionary<InventorySubType, float> LootModifier { get; set; }


        [ProtoMember(4)] public EventRecurringType Recurring { get; set; }
        [ProtoMember(5)] public string StartDate { get; set; }
        [ProtoMember(6)] public string IconName { get; set; }
        [ProtoMember(7)] public string ListName { get; set; }
        [ProtoMember(8)] public string Headline { get; set; }
        [ProtoMember(9)] public string Description { get; set; }
        [ProtoMember(10)] public List<string> CurrencyRewards { get; set; }
        [ProtoMember(11)] public List<Requirement> Requirement { get; set; }
        [ProtoMember(12)] public int RunningDays { get; set; }
        [ProtoMember(13)] public string ActiveInShopCategory { get; set; }
        [ProtoMember(14)] public List<string> ActiveInShopOffers { get; set; }
        [ProtoMember(15)] public EventNotificationType NotificationType { get; set; }
        [ProtoMember(16)] public string NotificationLocaIdent { get; set; }


        /// <summary>
        /// Expects StartDate as day, month and year separated by dots or spaces; empty pieces are
        /// dropped and parts past the third, such as a time, are ignored. Fewer than three parts or
        /// a non-numeric part returns 0, and a null StartDate throws on Trim. Example: "2.1.1970"
        /// splits to 2, 1, 1970 and returns 86400.
        /// </summary>
        public long StartDateUnixTimestamp()
        {
            var split = StartDate.Trim().Split(new char[] { '.', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (split.Length < 3)
                return 0;

            int day;
            int month;
            int year;
            if (!int.TryParse(split[0].Trim(), out day) ||
                !int.TryParse(split[1].Trim(), out month) ||
                !int.TryParse(split[2].Trim(), out year))
                return 0;


            // Subtraction ignores DateTimeKind, so midnight of the parsed date counts as UTC. An
            // out-of-range value such as month 13 makes the constructor throw, and earlier years
            // give negative results.
            var epochStart = new DateTime(year, month, day);
            var sinceEpoch = epochStart - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (long)sinceEpoch.TotalSeconds;
        }

        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }
    }
}
