/*
 * Protobuf request claiming the daily login reward for the given account.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class ClaimDailyLoginRewardRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }
	}
}
