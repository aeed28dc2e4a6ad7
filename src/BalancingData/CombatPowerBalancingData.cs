/*
 * Protobuf-serializable balancing record that pairs a name id with a float point value; tags 1 and
 * 2 define the wire format, so they must not change.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class CombatPowerBalancingData : IBalancingData
    {
        string m_NameId;
        float m_PointValue;
        
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public float PointValue
        {
            get { return m_PointValue; }
            set { m_PointValue = value; }
        }
    }
}
