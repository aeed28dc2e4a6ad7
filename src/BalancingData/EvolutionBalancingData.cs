/*
 * Protobuf-serializable evolution cost entry: for each item category (weapon, armor, jewelry) a
 * map from resource name to the amount required, plus a flat gold cost. The three dictionaries
 * have no initializers and stay null until set or filled by deserialization.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class EvolutionBalancingData : IBalancingData
    {
        string m_NameId;
        /// <summary>
        /// Keys are resource names and values are the amounts needed; the three category maps are
        /// separate and do not share entries.
        /// </summary>
        Dictionary<string, int> m_EvolveResourcesWeapon;
        Dictionary<string, int> m_EvolveResourcesArmor;
        Dictionary<string, int> m_EvolveResourcesJewelry;
        /// <summary>
        /// One gold amount that applies regardless of item category.
        /// </summary>
        int m_GoldCost;
        
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public Dictionary<string, int> EvolveResourcesWeapon
        {
            get { return m_EvolveResourcesWeapon; }
            set { m_EvolveResourcesWeapon = value; }
        }
        [ProtoMember(3)]
        public Dictionary<string, int> EvolveResourcesArmor
        {
            get { return m_EvolveResourcesArmor; }
            set { m_EvolveResourcesArmor = value; }
        }
        [ProtoMember(4)]
        public Dictionary<string, int> EvolveResourcesJewelry
        {
            get { return m_EvolveResourcesJewelry; }
            set { m_EvolveResourcesJewelry = value; }
        }
        [ProtoMember(5)]
        public int GoldCost
        {
            get { return m_GoldCost; }
            set { m_GoldCost = value; }
        }
    }
}
