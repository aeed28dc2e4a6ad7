/*
 * Protobuf request to find by referral code; it carries only that code, no account id.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.DTO.Friend
{
	[ProtoContract]
	public class FindByReferralCodeRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String ReferralCode { get; set; }
	}
}
