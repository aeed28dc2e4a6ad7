/*
 * Holds one skill impact entry as a protobuf-net contract. Sixteen properties carry ProtoMember
 * tags and are written and read by those tag numbers, while SkillLevel has no tag and is left out
 * of serialization.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using System.Collections.Generic;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class SkillImpactBalancingData : IBalancingData
    {
        /// <summary>
        /// Each value is identified on the wire by its tag number, not by its property name or
        /// position, so renumbering a member breaks reading data written earlier.
        /// </summary>
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public ImpactType ImpactType { get; set; }

        [ProtoMember(3)]
        public float Value { get; set; }

        [ProtoMember(4)]
        public List<float> ChainValue { get; set; }

        [ProtoMember(5)]
        public DamageType DamageType { get; set; }

        [ProtoMember(6)]
        public ScaleAttribute ScaleAttribute { get; set; }

        [ProtoMember(7)]
        public float ScaleValue { get; set; }

        [ProtoMember(8)]
        public float RankupValue { get; set; }

        [ProtoMember(9)]
        public string EffectName { get; set; }

        [ProtoMember(10)]
        public SkillBuffType BuffType { get; set; }

        [ProtoMember(11)]
        public float TimeTick { get; set; }
        
        [ProtoMember(12)]
        public float BuffChance { get; set; }

        [ProtoMember(13)]
        public float BuffDuration { get; set; }
        
        [ProtoMember(14)]
        public TextType TextType { get; set; }
        
        [ProtoMember(15)]
        public SkillType SkillType { get; set; }

        [ProtoMember(16)]
        public float AdditionalValue { get; set; }

        /// <summary>
        /// This property has no ProtoMember tag, so it is not serialized. After deserialization it
        /// stays at zero until code sets it.
        /// </summary>
        public int SkillLevel { get; set; }
    }
}
