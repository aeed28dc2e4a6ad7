/*
 * Holds one leaderboard entry as a protobuf contract. It carries account and character ids, rank
 * and trend as longs, level and score figures, the player name, and the equipped items keyed by
 * slot. It is also marked [Serializable], so runtime serialization works on its backing fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.Models
{
	[Serializable]
    [global::ProtoBuf.ProtoContract]
    public class LeaderboardRankData
    {
		private string _AccountId;
        [global::ProtoBuf.ProtoMember(1)]
		public string AccountId { get { return this._AccountId; } set { this._AccountId = value; }}

		private string _CharacterId;
        [global::ProtoBuf.ProtoMember(2)]
		public string CharacterId { get { return this._CharacterId; } set { this._CharacterId = value; }}

		/// <summary>
		/// Rank and Trend are longs, while the level, power, win and mastery figures are ints.
		/// </summary>
		private long _Rank;
        [global::ProtoBuf.ProtoMember(3)]
		public long Rank { get { return this._Rank; } set { this._Rank = value; }}

		/// <summary>
		/// Keyed by InventorySubType, so the map holds at most one equipped item per subtype.
		/// Protobuf writes each pair as a repeated key/value entry under tag 4.
		/// </summary>
		private Dictionary<SAC.Shared.Enums.InventorySubType, InventoryData> _EquippedItems;

		[global::ProtoBuf.ProtoMember(4)]
		public Dictionary<SAC.Shared.Enums.InventorySubType, InventoryData> EquippedItems { get { return this._EquippedItems; } set { this._EquippedItems = value; }}

		/// <summary>
		/// Spirits are held apart from EquippedItems, with at most one per SpiritSlot key.
		/// </summary>
		private Dictionary<SAC.Shared.Enums.SpiritSlot, InventoryData> _EquippedSpirits;

		[global::ProtoBuf.ProtoMember(5)]
		public Dictionary<SAC.Shared.Enums.SpiritSlot, InventoryData> EquippedSpirits { get { return this._EquippedSpirits; } set { this._EquippedSpirits = value; }}

		private int _Level;
        [global::ProtoBuf.ProtoMember(6)]
		public int Level { get { return this._Level; } set { this._Level = value; }}

		private int _Combatpower;
        [global::ProtoBuf.ProtoMember(7)]
		public int Combatpower { get { return this._Combatpower; } set { this._Combatpower = value; }}

		private int _PvpWins;
        [global::ProtoBuf.ProtoMember(8)]
		public int PvpWins { get { return this._PvpWins; } set { this._PvpWins = value; }}

		private string _Playername;
        [global::ProtoBuf.ProtoMember(9)]
		public string Playername { get { return this._Playername; } set { this._Playername = value; }}

		private long _Trend;
        [global::ProtoBuf.ProtoMember(10)]
		public long Trend { get { return this._Trend; } set { this._Trend = value; }}

		private int _Mastery;
        [global::ProtoBuf.ProtoMember(11)]
		public int Mastery { get { return this._Mastery; } set { this._Mastery = value; }}

		private int _ChampionLevel;
        [global::ProtoBuf.ProtoMember(12)]
		public int ChampionLevel { get { return this._ChampionLevel; } set { this._ChampionLevel = value; }}

	}
}
