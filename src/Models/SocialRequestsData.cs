/*
 * Serializable protobuf contract holding a long timestamp of the last stamina request and an int
 * count.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
	[ProtoContract]
	public class SocialRequestsData
	{
		[ProtoMember(1)]
		public long LastAskStaminaTimestamp { get; set; }
		[ProtoMember(2)]
		public int GotStaminaAfterLastRequest { get; set; }
	}
}
