/*
 * Protobuf-net record describing one mission: its objective and target amount, condition,
 * follow-up, reward chest, display text, requirements and achievement identifiers. The requirement
 * list is stored as tag 9, while DeserializeRequirementFromString only parses text through
 * RequirementHelper and leaves that property untouched.
 */
namespace SAC.Shared.BalancingData
{
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    using ProtoBuf;
    using SAC.Shared.Enums;

    [ProtoContract]
    public class MissionBalancingData : IBalancingData
    {
        /// <summary>
        /// ProtoMember numbers are the wire tags; changing or reusing one breaks reading of data
        /// written with the old numbering.
        /// </summary>
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public MissionObjectiveType Objective { get; set; }

        [ProtoMember(3)]
        public int ObjectiveAmount { get; set; }

        [ProtoMember(4)]
        public MissionConditionType Condition { get; set; }

        [ProtoMember(5)]
        public string FollowUp { get; set; }

        [ProtoMember(6)]
        public string RewardChestId { get; set; }

        [ProtoMember(7)]
        public string Description { get; set; }

        [ProtoMember(8)]
        public string Icon { get; set; }

        [ProtoMember(9)]
        public List<Requirement> Requirement { get; set; }

        [ProtoMember(10)]
        public float Value { get; set; }

        [ProtoMember(11)]
        public MissionType MissionType { get; set; }

        [ProtoMember(12)]
        public string GCAchievementIdent { get; set; }

        [ProtoMember(13)]
        public string GPAchievementIdent { get; set; }

        /// <summary>
        /// Returns the parsed list without storing it; callers that want it kept must assign it to
        /// Requirement.
        /// </summary>
        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }
    }
}
