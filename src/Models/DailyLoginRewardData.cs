/*
 * Describes a daily login reward: a name id, a map of day entries keyed by string, and a start day
 * stored as a long. It is marked both [Serializable] and as a protobuf-net contract with tags 1 to
 * 3, so it can go through either serializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [Serializable]
    [ProtoContract]
    public class DailyLoginRewardData
    {
        private string nameId;

        /// <summary>
        /// Day keys are strings, so their order and format are set by the writer, not by this
        /// class.
        /// </summary>
        private Dictionary<string, DailyLoginRewardDayData> days;

        private long startDay;

        [ProtoMember(1)]
        public string NameId
        {
            get => nameId;
            set => nameId = value;
        }

        [ProtoMember(2)]
        public Dictionary<string, DailyLoginRewardDayData> Days
        {
            get => days;
            set => days = value;
        }

        [ProtoMember(3)]
        public long StartDay
        {
            get => startDay;
            set => startDay = value;
        }
    }
}
