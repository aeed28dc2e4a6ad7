/*
 * Serializable protobuf contract holding two long timestamps, with tags 1 and 2 naming each field
 * on the wire.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
	[ProtoContract]
	public class PurchaseEventData
	{
        [ProtoMember(1)]
        public long LastFulfillmentTimestamp { get; set; }
        [ProtoMember(2)]
        public long LastClaimedTimestamp { get; set; }
    }
}
