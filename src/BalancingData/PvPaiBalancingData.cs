/*
 * Holds a protobuf record with a priority, a skill type, a skill trigger and the two flags
 * NPC_IsRange and PC_IsRange, under tags 1 to 6.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class PvPaiBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
		public int Priority { get; set; }

        [ProtoMember(3)]
		public PvPaiSkillType SkillType { get; set; }

		[ProtoMember(4)]
		public bool NPC_IsRange { get; set; }

		[ProtoMember(5)]
		public bool PC_IsRange { get; set; }

        [ProtoMember(6)]
        public PvPSkillTrigger SkillTrigger { get; set; }
    }
}
