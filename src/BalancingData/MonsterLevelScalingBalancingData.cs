/*
 * Protobuf-serializable record that maps string keys to float modifiers under one name id, used
 * for monster level scaling; the map is null until assigned.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class MonsterLevelScalingBalancingData : IBalancingData
    {
        string m_NameId;
        Dictionary<string, float> m_Modifier;

        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public Dictionary<string, float> Modifier
        {
            get { return m_Modifier; }
            set { m_Modifier = value; }
        }
    }
}
