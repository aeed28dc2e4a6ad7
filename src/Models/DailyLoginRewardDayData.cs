/*
 * Stores one day entry of a daily login reward: the claim time as a long, the loot as an
 * InventoryData and a reward name id. Like DailyLoginRewardData it is marked for both
 * [Serializable] and protobuf-net, with tags 1 to 3.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [Serializable]
    [ProtoContract]
    public class DailyLoginRewardDayData
    {
        private long claimTime;

        private InventoryData loot;

        private string rewardNameId;

        [ProtoMember(1)]
        public long ClaimTime
        {
            get => claimTime;
            set => claimTime = value;
        }

        [ProtoMember(2)]
        public InventoryData Loot
        {
            get => loot;
            set => loot = value;
        }

        [ProtoMember(3)]
        public string RewardNameId
        {
            get => rewardNameId;
            set => rewardNameId = value;
        }
    }
}
