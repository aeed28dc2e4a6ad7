/*
 * Describes an expedition as a protobuf record: a duration, an update frequency, chest rewards
 * counted by name, preview strings keyed by name, and a list of requirements.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class ExpeditionBalancingData : IBalancingData, IRequirementBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public long Duration { get; set; }

        [ProtoMember(3)]
        public long UpdateFrequency { get; set; }

        [ProtoMember(4)]
        public Dictionary<string, int> RewardChests { get; set; }

        [ProtoMember(5)]
        public Dictionary<string, string> RewardPreviews { get; set; }

        [ProtoMember(6)]
        public List<Requirement> Requirement { get; set; }
        /// <summary>
        /// Only parses the text through RequirementHelper and returns the list; the Requirement
        /// property is left unchanged, so the caller assigns the result if it should be kept.
        /// </summary>
        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }
    }
}
