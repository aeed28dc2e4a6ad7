/*
 * Maps a NameId to a list of chest reward strings, both serialized by protobuf-net through their
 * tag numbers.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using System.Collections.Generic;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class UpsightMilestoneBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public List<string> ChestRewards { get; set; }
    }
}
