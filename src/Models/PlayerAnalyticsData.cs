/*
 * Holds device, app and locale details for analytics as a protobuf contract, and serves as the
 * base of PurchaseAnalyticsData through ProtoInclude. Its own members use tags 10 to 41, while tag
 * 1 carries the subtype. New base members must therefore avoid tag 1 and the numbers already in
 * use.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{
	[global::ProtoBuf.ProtoContract]
    [global::ProtoBuf.ProtoInclude(1, typeof(SAC.Shared.Models.PurchaseAnalyticsData))]
	public class PlayerAnalyticsData
    {
		private string _CountryCode;
        [global::ProtoBuf.ProtoMember(10)]
		public string CountryCode { get { return this._CountryCode; } set { this._CountryCode = value; }}

		private string _OsVersion;
        [global::ProtoBuf.ProtoMember(11)]
		public string OsVersion { get { return this._OsVersion; } set { this._OsVersion = value; }}

		private string _AppVersion;
        [global::ProtoBuf.ProtoMember(12)]
		public string AppVersion { get { return this._AppVersion; } set { this._AppVersion = value; }}

		private string _DeviceType;
        [global::ProtoBuf.ProtoMember(13)]
		public string DeviceType { get { return this._DeviceType; } set { this._DeviceType = value; }}

		private string _DeviceModel;
        [global::ProtoBuf.ProtoMember(14)]
		public string DeviceModel { get { return this._DeviceModel; } set { this._DeviceModel = value; }}

		private string _IpAddress;
        [global::ProtoBuf.ProtoMember(15)]
		public string IpAddress { get { return this._IpAddress; } set { this._IpAddress = value; }}

		/// <summary>
		/// Tags skip from 15 to 19 and then on to 30 and 40. Only the number identifies a member on
		/// the wire.
		/// </summary>
		private string _AppLanguage;
        [global::ProtoBuf.ProtoMember(19)]
		public string AppLanguage { get { return this._AppLanguage; } set { this._AppLanguage = value; }}

		/// <summary>
		/// Every member is a string, so a value missing from the data reads back as null, not as an
		/// empty string.
		/// </summary>
		private string _AppleIdfa;
        [global::ProtoBuf.ProtoMember(30)]
		public string AppleIdfa { get { return this._AppleIdfa; } set { this._AppleIdfa = value; }}

		private string _AppleIdfv;
        [global::ProtoBuf.ProtoMember(31)]
		public string AppleIdfv { get { return this._AppleIdfv; } set { this._AppleIdfv = value; }}

		private string _AndroidId;
        [global::ProtoBuf.ProtoMember(40)]
		public string AndroidId { get { return this._AndroidId; } set { this._AndroidId = value; }}

		private string _AndroidAid;
        [global::ProtoBuf.ProtoMember(41)]
		public string AndroidAid { get { return this._AndroidAid; } set { this._AndroidAid = value; }}

	}
}
