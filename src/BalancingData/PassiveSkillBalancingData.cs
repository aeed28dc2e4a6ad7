/*
 * Protobuf-net record of one passive skill: its name and icon, a StartValue, a RankUp amount and
 * the SpiritSlot it belongs to.
 */
namespace SAC.Shared.BalancingData
{
    using Chimera.Library.Components.Interfaces;
    using ProtoBuf;
    using SAC.Shared.Enums;

    [ProtoContract]
    public class PassiveSkillBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public string IconName { get; set; }

        [ProtoMember(3)]
        public float StartValue { get; set; }

        [ProtoMember(4)]
        public float RankUp { get; set; }

        [ProtoMember(5)]
        public SpiritSlot SkillSlot { get; set; }
    }
}
