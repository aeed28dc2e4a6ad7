/*
 * Protobuf-serializable record for one daily login reward: a name id, a text activation date, the
 * reward name ids and an ordering number. ActiveAtUnixTimestamp turns the date text into seconds
 * since the Unix epoch, and it returns 0 for text it cannot read.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class DailyLoginRewardBalancingData : IBalancingData
    {
        string m_NameId;
        string m_ActiveAt;
        List<string> m_RewardNameId;
        int m_Order;
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public string ActiveAt
        {
            get { return m_ActiveAt; }
            set { m_ActiveAt = value; }
        }
        [ProtoMember(3)]
        public List<string> RewardNameId
        {
            get { return m_RewardNameId; }
            set { m_RewardNameId = value; }
        }
        [ProtoMember(4)]
        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public long ActiveAtUnixTimestamp()
        {
            // The text is split on '.' and ' ', so a time after a space becomes extra parts. Only
            // the first three parts, taken as day, month and year, are used. A null ActiveAt
            // throws here.
            var entries = ActiveAt.Trim().Split(new[] { '.', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (entries.Length < 3)
                return 0;

            int day;
            int month;
            int year;
            if (!int.TryParse(entries[0].Trim(), out day) || !int.TryParse(entries[1].Trim(), out month) || !int.TryParse(entries[2].Trim(), out year))
                return 0;

            // Numbers that parse but are out of range, such as month 13 or day 0, make the
            // DateTime constructor throw instead of returning 0.
            var dateTime = new System.DateTime(year, month, day);
            var unixTime = dateTime - new System.DateTime(1970, 1, 1,0,0,0);

            // The time of day is always midnight, so each day past the epoch adds 86400 seconds.
            return (long) unixTime.TotalSeconds;
        }
    }
}
