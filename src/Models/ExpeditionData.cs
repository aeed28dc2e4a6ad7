/*
 * Holds one expedition's id, reward items, start time and status as a protobuf contract whose
 * members are keyed on the wire by tags 1 to 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[global::ProtoBuf.ProtoContract]
    public class ExpeditionData
    {
		private string _NameId;
        [global::ProtoBuf.ProtoMember(1)]
		public string NameId { get { return this._NameId; } set { this._NameId = value; }}

		private List<InventoryData> _Rewards;

		/// <summary>
		/// Each reward is a full InventoryData message. Protobuf encodes an empty list and a null
		/// one the same way, so readers should treat a null Rewards as no rewards.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<InventoryData> Rewards { get { return this._Rewards; } set { this._Rewards = value; }}

		private long _StartTime;
        [global::ProtoBuf.ProtoMember(3)]
		public long StartTime { get { return this._StartTime; } set { this._StartTime = value; }}

		private SAC.Shared.Enums.ExpeditionStatus _Status;
        [global::ProtoBuf.ProtoMember(4)]
		public SAC.Shared.Enums.ExpeditionStatus Status { get { return this._Status; } set { this._Status = value; }}
	}
}
