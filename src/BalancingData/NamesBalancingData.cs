/*
 * Protobuf-serializable balancing record pairing a string NameId with an integer DatabaseId, under
 * tags 1 and 2.
 */
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Enums;
using ProtoBuf;
using Chimera.Library.Components.DotNet;

namespace SAC.Shared.BalancingData
{
  [ProtoContract]
  public class NamesBalancingData : IBalancingData
  {
     [ProtoMember(1)]
    public string NameId { get; set; }
     [ProtoMember(2)]
    public int DatabaseId { get; set; }      
  }
}
