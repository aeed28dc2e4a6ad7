/*
 * One parsed condition: a requirement type, a compare type, and the value to compare against, kept
 * as text.
 */
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class Requirement
    {
        [ProtoMember(1)]
        public RequirementType RequirementType { get; set; }

        [ProtoMember(2)]
        public RequirementCompareType RequirementCompareType { get; set; }

        [ProtoMember(3)]
        public string RequirementValue { get; set; }
    }
}
