/*
 * Protobuf request claiming a list of PvP rewards, each named by a string, for one character of an
 * account.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class ClaimPvpRewardsRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String CharacterId { get; set; }

		[ProtoMember(3)]
		public List<String> Rewards { get; set; }
	}
}
