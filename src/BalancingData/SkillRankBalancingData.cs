/*
 * Protobuf-serializable balancing record for a skill rank: a name id, the needed rank count, and
 * attribute modifiers keyed by string with float values.
 */
using ProtoBuf;
using System.Collections.Generic;
using Chimera.Library.Components.DotNet;
using Chimera.Library.Components.Interfaces;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class SkillRankBalancingData : IBalancingData
  {
    [ProtoMember(1)]
    public string NameId { get; set; }
    [ProtoMember(2)]
    public int NeededSkillRanks { get; set; }
    [ProtoMember(3)]
    public Dictionary<string, float> AttributModifier { get; set; }
  }
}
