/*
 * Protobuf-serializable record linking a daily reward entry to a loot name id and to a single
 * requirement for doubling it.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class DailyRewardLootBalancingData : IBalancingData
    {
        string m_NameId;
        string m_LootNameId;
        Requirement m_DoubleRequirement;
        
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public string LootNameId
        {
            get { return m_LootNameId; }
            set { m_LootNameId = value; }
        }
        [ProtoMember(3)]
        public Requirement DoubleRequirement
        {
            get { return m_DoubleRequirement; }
            set { m_DoubleRequirement = value; }
        }
        /// <summary>
        /// Delegates to RequirementHelper's single-entry parser and returns the result without
        /// storing it, so the caller must assign DoubleRequirement itself.
        /// </summary>
        public Requirement DeserializeDoubleRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeSingleRequirementFromString(serialized);
        }
    }
}
