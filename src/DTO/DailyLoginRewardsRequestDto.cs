/*
 * Protobuf request asking for the daily login reward data of one account.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class DailyLoginRewardsRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }
	}
}
