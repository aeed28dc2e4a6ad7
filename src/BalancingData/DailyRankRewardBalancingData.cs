/*
 * Protobuf-serializable record for a daily reward given to a band of ranks from HighestRank to
 * LowestRank, paying diamond, honor token and gold amounts. The class only stores these values and
 * does not check that the bounds are ordered or that the amounts are non-negative.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class DailyRankRewardBalancingData : IBalancingData
    {
        string m_NameId;
        /// <summary>
        /// The rank bounds are long, while the reward amounts are int.
        /// </summary>
        long m_HighestRank;
        long m_LowestRank;
        int m_DiamondReward;
        int m_HonorTokenReward;
        int m_GoldReward;
        
        /// <summary>
        /// Tags 1 to 6 follow the order of declaration and define the serialized layout.
        /// </summary>
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public long HighestRank
        {
            get { return m_HighestRank; }
            set { m_HighestRank = value; }
        }
        [ProtoMember(3)]
        public long LowestRank
        {
            get { return m_LowestRank; }
            set { m_LowestRank = value; }
        }
        [ProtoMember(4)]
        public int DiamondReward
        {
            get { return m_DiamondReward; }
            set { m_DiamondReward = value; }
        }
        [ProtoMember(5)]
        public int HonorTokenReward
        {
            get { return m_HonorTokenReward; }
            set { m_HonorTokenReward = value; }
        }
        [ProtoMember(6)]
        public int GoldReward
        {
            get { return m_GoldReward; }
            set { m_GoldReward = value; }
        }
    }
}
