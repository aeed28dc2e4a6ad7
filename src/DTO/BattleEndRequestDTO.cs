/*
 * Carries a client's end-of-battle report as a protobuf contract: account, stage and end reason,
 * plus run results such as stars, duration, consumed items, taken skills and spirits, energy,
 * revives and auto-battle use.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class BattleEndRequestDTO : BaseRequestDTO
	{
		/// <summary>
		/// Tag numbers fix the wire format; renumbering one breaks messages from peers that use the
		/// old tags.
		/// </summary>
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String Stage { get; set; }

		[ProtoMember(3)]
		public BattleEndReason Reason { get; set; }

		[ProtoMember(4)]
		public Dictionary<String, Int32> ConsumedItems { get; set; }

		[ProtoMember(5)]
		public Int32 Stars { get; set; }

		[ProtoMember(6)]
		public Int32 StageDuration { get; set; }

		[ProtoMember(7)]
		public Int32 FriendsRefreshed { get; set; }

		[ProtoMember(8)]
		public List<String> SkillsTaken { get; set; }

		[ProtoMember(9)]
		public List<String> SpiritsTaken { get; set; }

		[ProtoMember(10)]
		public Int32 RemainingEnergy { get; set; }

		[ProtoMember(11)]
		public Int32 Revive { get; set; }

		[ProtoMember(12)]
		public Boolean HasAutoBattleUsed { get; set; }

		[ProtoMember(13)]
		public String DungeonNameId { get; set; }
	}
}
