/*
 * Extends PlayerAnalyticsData with purchase details: product and transaction ids, receipt, payment
 * platform, real currency and amount, raw JSON, signature and purchase state. Its tags 1 to 9 live
 * in the subtype's own message, which is reached through the base's ProtoInclude tag 1. They
 * therefore do not clash with the base members' tags of 10 and above.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{
	[global::ProtoBuf.ProtoContract]
    public class PurchaseAnalyticsData : SAC.Shared.Models.PlayerAnalyticsData
    {
		private string _ProductId;
        [global::ProtoBuf.ProtoMember(1)]
		public string ProductId { get { return this._ProductId; } set { this._ProductId = value; }}

		private string _TransactionId;
        [global::ProtoBuf.ProtoMember(2)]
		public string TransactionId { get { return this._TransactionId; } set { this._TransactionId = value; }}

		private string _TransactionReceipt;
        [global::ProtoBuf.ProtoMember(3)]
		public string TransactionReceipt { get { return this._TransactionReceipt; } set { this._TransactionReceipt = value; }}

		private SAC.Shared.Enums.PaymentPlatform _PaymentPlatform;
        [global::ProtoBuf.ProtoMember(4)]
		public SAC.Shared.Enums.PaymentPlatform PaymentPlatform { get { return this._PaymentPlatform; } set { this._PaymentPlatform = value; }}

		private string _RealCurrency;
        [global::ProtoBuf.ProtoMember(5)]
		public string RealCurrency { get { return this._RealCurrency; } set { this._RealCurrency = value; }}

		/// <summary>
		/// RealAmount is a double, so any totals computed from it are subject to binary
		/// floating-point rounding.
		/// </summary>
		private double _RealAmount;
        [global::ProtoBuf.ProtoMember(6)]
		public double RealAmount { get { return this._RealAmount; } set { this._RealAmount = value; }}

		/// <summary>
		/// OriginalJson and Signature are kept as received strings, and nothing in this class
		/// parses or verifies them.
		/// </summary>
		private string _OriginalJson;
        [global::ProtoBuf.ProtoMember(7)]
		public string OriginalJson { get { return this._OriginalJson; } set { this._OriginalJson = value; }}

		private string _Signature;
        [global::ProtoBuf.ProtoMember(8)]
		public string Signature { get { return this._Signature; } set { this._Signature = value; }}

		/// <summary>
		/// PurchaseState is a plain int code, unlike PaymentPlatform, which is typed as an enum.
		/// </summary>
		private int _PurchaseState;
        [global::ProtoBuf.ProtoMember(9)]
		public int PurchaseState { get { return this._PurchaseState; } set { this._PurchaseState = value; }}

	}
}
