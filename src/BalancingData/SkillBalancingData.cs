/*
 * Protobuf-serializable balancing record for a skill: a named parameter map, enemy and friend
 * impact lists with their target types, duration, cooldown, icon, ultimate bonus, AI skill type
 * and a list of activation conditions.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Enums;
using ProtoBuf;
using Chimera.Library.Components.DotNet;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class SkillBalancingData : IBalancingData
  {
     [ProtoMember(1)]
    public string NameId { get; set; }
     [ProtoMember(2)]
    public Dictionary<string, float> SkillParameters { get; set; }
     [ProtoMember(3)]
    public List<string> EnemyImpact { get; set; }
     [ProtoMember(4)]
    public float Duration { get; set; }
     [ProtoMember(5)]
    public List<SkillCondition> SkillCondition { get; set; }
     [ProtoMember(6)]
    public string IconName { get; set; }
     [ProtoMember(7)]
    public int UltimateBonus { get; set; }
     [ProtoMember(8)]
    public int CoolDown { get; set; }
     [ProtoMember(9)]
    public List<string> FriendImpact { get; set; }
     [ProtoMember(10)]
    public SkillTargetType EnemyTargetType { get; set; }
     [ProtoMember(11)]
    public SkillTargetType FriendTargetType { get; set; }
     [ProtoMember(12)]
    public PvPaiSkillType PvPaiSkillType { get; set; }

      /// <summary>
      /// Forwards to SkillConditionHelper, which turns a ';'-separated string of
      /// "type,value,targets" entries into the list type SkillCondition holds. An invalid enum name
      /// or float throws, and the result is not assigned to the property.
      /// </summary>
      public List<SkillCondition> DeserializeSkillConditionFromString(string serialized)
      {
        return SkillConditionHelper.DeserializeSkillConditionFromString(serialized);
      }
  }
}
