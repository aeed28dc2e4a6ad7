/*
 * Describes a friend as a protobuf contract: a nested CharacterBundleData plus friend status,
 * reputation, rank and trend figures, several timestamps and platform account ids. It is marked
 * [Serializable] and carries a protobuf contract, so runtime serialization sees the backing fields
 * while protobuf uses the tagged properties. Each property is a plain wrapper over its field, and
 * the wire format depends only on the ProtoMember tag numbers, not on declaration order.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
    [global::ProtoBuf.ProtoContract]
    public class FriendBundleData : SAC.Shared.Interfaces.IAutoUpdatableData
    {
		/// <summary>
		/// The nested bundle is a reference that stays null unless it is set or present in the data
		/// being read, so callers must check it before use.
		/// </summary>
		private CharacterBundleData _CharacterBundle;
        [global::ProtoBuf.ProtoMember(1)]
		public CharacterBundleData CharacterBundle { get { return this._CharacterBundle; } set { this._CharacterBundle = value; }}

		private SAC.Shared.Enums.FriendStatus _FriendStatus;
        [global::ProtoBuf.ProtoMember(2)]
		public SAC.Shared.Enums.FriendStatus FriendStatus { get { return this._FriendStatus; } set { this._FriendStatus = value; }}

		private int _Reputation;
        [global::ProtoBuf.ProtoMember(3)]
		public int Reputation { get { return this._Reputation; } set { this._Reputation = value; }}

		private long _LastKeySendTimestamp;
        [global::ProtoBuf.ProtoMember(4)]
		public long LastKeySendTimestamp { get { return this._LastKeySendTimestamp; } set { this._LastKeySendTimestamp = value; }}

		private long _LastUsedCharacterTimestamp;
        [global::ProtoBuf.ProtoMember(5)]
		public long LastUsedCharacterTimestamp { get { return this._LastUsedCharacterTimestamp; } set { this._LastUsedCharacterTimestamp = value; }}

		/// <summary>
		/// Tags jump from 5 to 9 here. Members are matched by tag number rather than position, so
		/// any new member must take a number that no member below already uses.
		/// </summary>
		private int _PvpRank;
        [global::ProtoBuf.ProtoMember(9)]
		public int PvpRank { get { return this._PvpRank; } set { this._PvpRank = value; }}

		private int _PvpTrend;
        [global::ProtoBuf.ProtoMember(10)]
		public int PvpTrend { get { return this._PvpTrend; } set { this._PvpTrend = value; }}

		private int _CombatPowerRank;
        [global::ProtoBuf.ProtoMember(11)]
		public int CombatPowerRank { get { return this._CombatPowerRank; } set { this._CombatPowerRank = value; }}

		private int _CombatPowerTrend;
        [global::ProtoBuf.ProtoMember(12)]
		public int CombatPowerTrend { get { return this._CombatPowerTrend; } set { this._CombatPowerTrend = value; }}

		private int _MasteryRank;
        [global::ProtoBuf.ProtoMember(13)]
		public int MasteryRank { get { return this._MasteryRank; } set { this._MasteryRank = value; }}

		private int _MasteryTrend;
        [global::ProtoBuf.ProtoMember(14)]
		public int MasteryTrend { get { return this._MasteryTrend; } set { this._MasteryTrend = value; }}

		/// <summary>
		/// FacebookId is a long under tag 15, while the other two platform ids below are strings
		/// under 17 and 18. Tag 16 is skipped.
		/// </summary>
		private long _FacebookId;
        [global::ProtoBuf.ProtoMember(15)]
		public long FacebookId { get { return this._FacebookId; } set { this._FacebookId = value; }}

		private string _GamecenterId;
        [global::ProtoBuf.ProtoMember(17)]
		public string GamecenterId { get { return this._GamecenterId; } set { this._GamecenterId = value; }}

		private string _GooglePlayId;
        [global::ProtoBuf.ProtoMember(18)]
		public string GooglePlayId { get { return this._GooglePlayId; } set { this._GooglePlayId = value; }}

		private int _RefreshFriendCharacterAmount;
        [global::ProtoBuf.ProtoMember(19)]
		public int RefreshFriendCharacterAmount { get { return this._RefreshFriendCharacterAmount; } set { this._RefreshFriendCharacterAmount = value; }}

		/// <summary>
		/// Every timestamp in this class is a long with no unit or epoch fixed here, so compare it
		/// only with values that come from the same source.
		/// </summary>
		private long _LastOnlineTimestamp;
        [global::ProtoBuf.ProtoMember(20)]
		public long LastOnlineTimestamp { get { return this._LastOnlineTimestamp; } set { this._LastOnlineTimestamp = value; }}

	}
}
