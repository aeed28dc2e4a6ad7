/*
 * Holds one protobuf-serialized blueprint record: a NameId, a Product string, an integer GoldCost,
 * and NeededResources mapping string keys to integer amounts.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class BlueprintBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public Dictionary<string, int> NeededResources { get; set; }

        [ProtoMember(3)]
        public string Product { get; set; }

        [ProtoMember(4)]
        public int GoldCost { get; set; }
    }
}
