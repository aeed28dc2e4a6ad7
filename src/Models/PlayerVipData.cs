/*
 * Holds a diamond count, four lists of timestamps and one daily-collection timestamp as a
 * [Serializable] protobuf contract.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
    [global::ProtoBuf.ProtoContract]
    public class PlayerVipData
    {
		private int _Diamonds;
        [global::ProtoBuf.ProtoMember(1)]
		public int Diamonds { get { return this._Diamonds; } set { this._Diamonds = value; }}

		/// <summary>
		/// Each timestamp list starts as null. Protobuf has no distinct encoding for an empty list,
		/// so callers should treat null and empty alike.
		/// </summary>
		private List<long> _RefillStaminaTimestamp;

		[global::ProtoBuf.ProtoMember(2)]
		public List<long> RefillStaminaTimestamp { get { return this._RefillStaminaTimestamp; } set { this._RefillStaminaTimestamp = value; }}

		private List<long> _RefreshSkillPointsTimestamp;

		[global::ProtoBuf.ProtoMember(3)]
		public List<long> RefreshSkillPointsTimestamp { get { return this._RefreshSkillPointsTimestamp; } set { this._RefreshSkillPointsTimestamp = value; }}

		private List<long> _ResetLimitedTriesEliteTimestamp;

		[global::ProtoBuf.ProtoMember(4)]
		public List<long> ResetLimitedTriesEliteTimestamp { get { return this._ResetLimitedTriesEliteTimestamp; } set { this._ResetLimitedTriesEliteTimestamp = value; }}

		private List<long> _ResetLimitedTriesVeteranTimestamp;

		[global::ProtoBuf.ProtoMember(5)]
		public List<long> ResetLimitedTriesVeteranTimestamp { get { return this._ResetLimitedTriesVeteranTimestamp; } set { this._ResetLimitedTriesVeteranTimestamp = value; }}

		/// <summary>
		/// Tag 6 is skipped, and this single timestamp uses tag 7. A new member must take a tag not
		/// already used in this class.
		/// </summary>
		private long _DailyConsumablesCollectedTimestamp;
        [global::ProtoBuf.ProtoMember(7)]
		public long DailyConsumablesCollectedTimestamp { get { return this._DailyConsumablesCollectedTimestamp; } set { this._DailyConsumablesCollectedTimestamp = value; }}
	}
}
