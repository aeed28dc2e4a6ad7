/*
 * Tracks a mission's progress amount and whether it has been claimed, as a [Serializable] protobuf
 * contract with tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
    [global::ProtoBuf.ProtoContract]
    public class MissionData
    {
		private int _Amount;
        [global::ProtoBuf.ProtoMember(1)]
		public int Amount { get { return this._Amount; } set { this._Amount = value; }}

		private bool _IsClaimed;
        [global::ProtoBuf.ProtoMember(2)]
		public bool IsClaimed { get { return this._IsClaimed; } set { this._IsClaimed = value; }}

	}
}
