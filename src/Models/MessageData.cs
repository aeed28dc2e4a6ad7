/*
 * Holds one message as a protobuf contract. It has ids for the message, character and sender, a
 * numeric type, subject and text, an opaque byte attachment, a send time, a read flag and a
 * lifetime. It implements IAutoUpdatableData. Unlike several sibling models it has no
 * [Serializable] attribute, so runtime serialization of its fields does not apply to it.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[global::ProtoBuf.ProtoContract]
    public class MessageData : SAC.Shared.Interfaces.IAutoUpdatableData
    {
		private string _MessageId;
        [global::ProtoBuf.ProtoMember(1)]
		public string MessageId { get { return this._MessageId; } set { this._MessageId = value; }}

		private string _CharacterId;
        [global::ProtoBuf.ProtoMember(2)]
		public string CharacterId { get { return this._CharacterId; } set { this._CharacterId = value; }}

		/// <summary>
		/// Sender and SenderId are separate strings under tags 3 and 11, and nothing in this class
		/// keeps them consistent.
		/// </summary>
		private string _Sender;
        [global::ProtoBuf.ProtoMember(3)]
		public string Sender { get { return this._Sender; } set { this._Sender = value; }}

		private int _Type;
        [global::ProtoBuf.ProtoMember(4)]
		public int Type { get { return this._Type; } set { this._Type = value; }}

		private string _Subject;
        [global::ProtoBuf.ProtoMember(5)]
		public string Subject { get { return this._Subject; } set { this._Subject = value; }}

		private string _Text;
        [global::ProtoBuf.ProtoMember(6)]
		public string Text { get { return this._Text; } set { this._Text = value; }}

		/// <summary>
		/// The attachment is opaque bytes, and this class neither parses nor checks its content.
		/// </summary>
		private byte[] _Attach;

        [global::ProtoBuf.ProtoMember(7)]
		public byte[] Attach { get { return this._Attach; } set { this._Attach = value; }}

		private long _SendTime;
        [global::ProtoBuf.ProtoMember(8)]
		public long SendTime { get { return this._SendTime; } set { this._SendTime = value; }}

		private bool _IsRead;
        [global::ProtoBuf.ProtoMember(9)]
		public bool IsRead { get { return this._IsRead; } set { this._IsRead = value; }}

		/// <summary>
		/// LifeTime and SendTime are longs whose unit and reference point are not fixed in this
		/// class.
		/// </summary>
		private long _LifeTime;
        [global::ProtoBuf.ProtoMember(10)]
		public long LifeTime { get { return this._LifeTime; } set { this._LifeTime = value; }}

		private string _SenderId;
        [global::ProtoBuf.ProtoMember(11)]
		public string SenderId { get { return this._SenderId; } set { this._SenderId = value; }}

	}
}
