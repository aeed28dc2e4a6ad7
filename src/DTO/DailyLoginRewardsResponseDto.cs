/*
 * Protobuf reply holding the daily login reward data requested for an account.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class DailyLoginRewardsResponseDto : BaseResponseDTO
	{
		[ProtoMember(1)]
		public DailyLoginRewardData DailyLoginRewards { get; set; }
	}
}
