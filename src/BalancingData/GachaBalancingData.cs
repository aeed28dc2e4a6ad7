/*
 * Protobuf-serializable definition of one gacha chest: its type, prices per inventory subtype for
 * a single open and for opening ten, a level range, the chest contents with integer weights or
 * counts, requirements, priority, spree settings, a random enhancement flag and an ad subtype. The
 * class only stores data. DeserializeRequirementFromString converts requirement text through
 * RequirementHelper and returns the result without storing it. No collection field has an
 * initializer, so each one stays null until assigned.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    using SAC.Shared.Enums;
    [ProtoContract]
    public class GachaBalancingData : IBalancingData, IRequirementBalancingData
    {
        string m_NameId;
        ChestType m_ChestType;
        /// <summary>
        /// Cost maps a currency or item subtype to the amount charged for one open; a chest can
        /// list several subtypes.
        /// </summary>
        Dictionary<InventorySubType, int> m_Cost;
        /// <summary>
        /// The minimum and maximum levels are stored as given; nothing here enforces that the
        /// minimum is not larger than the maximum.
        /// </summary>
        int m_MinLevelRange;
        int m_MaxLevelRange;
        /// <summary>
        /// A separate price table for opening ten, kept apart from Cost and not derived from it.
        /// </summary>
        Dictionary<InventorySubType, int> m_OpenTenCost;
        /// <summary>
        /// Keys are chest content names; the int values are stored as given, and nothing here sums
        /// or normalizes them.
        /// </summary>
        Dictionary<string, int> m_Chest;
        List<Requirement> m_Requirement;
        int m_Priority;
        /// <summary>
        /// SpreeCount and SpreeChest are stored separately, and this class does not link them.
        /// </summary>
        int m_SpreeCount;
        string m_SpreeChest;
        bool m_RandomEnhancementLevel;
        InventorySubType m_ValidAdSubType;

        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public ChestType ChestType
        {
            get { return m_ChestType; }
            set { m_ChestType = value; }
        }
        [ProtoMember(3)]
        public Dictionary<InventorySubType, int> Cost
        {
            get { return m_Cost; }
            set { m_Cost = value; }
        }
        [ProtoMember(4)]
        public int MinLevelRange
        {
            get { return m_MinLevelRange; }
            set { m_MinLevelRange = value; }
        }
        [ProtoMember(5)]
        public int MaxLevelRange
        {
            get { return m_MaxLevelRange; }
            set { m_MaxLevelRange = value; }
        }
        [ProtoMember(6)]
        public Dictionary<InventorySubType, int> OpenTenCost
        {
            get { return m_OpenTenCost; }
            set { m_OpenTenCost = value; }
        }
        [ProtoMember(7)]
        public Dictionary<string, int> Chest
        {
            get { return m_Chest; }
            set { m_Chest = value; }
        }
        [ProtoMember(8)]
        public List<Requirement> Requirement
        {
            get { return m_Requirement; }
            set { m_Requirement = value; }
        }
        [ProtoMember(9)]
        public int Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }
        [ProtoMember(10)]
        public int SpreeCount
        {
            get { return m_SpreeCount; }
            set { m_SpreeCount = value; }
        }

        [ProtoMember(11)]
        public string SpreeChest
        {
            get { return m_SpreeChest; }
            set { m_SpreeChest = value; }
        }
        [ProtoMember(12)]
        public bool RandomEnhancementLevel
        {
            get { return m_RandomEnhancementLevel; }
            set { m_RandomEnhancementLevel = value; }
        } 
        [ProtoMember(13)]
        public InventorySubType ValidAdSubType
        {
            get { return m_ValidAdSubType; }
            set { m_ValidAdSubType = value; }
        }

        /// <summary>
        /// The parsed list is returned, not written to Requirement, so the caller must assign it.
        /// </summary>
        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }
    }
}
