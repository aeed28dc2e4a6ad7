/*
 * Protobuf contract tracking an offer for a character string, with long activation and last-bought
 * timestamps and an int count of purchases.
 */
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.Models
{
	[ProtoContract]
	public class SpecialOfferData
    {
        [ProtoMember(1)]
        public string Character { get; set; }
        [ProtoMember(2)]
        public long OfferActivationTimeStamp { get; set; }
        [ProtoMember(3)]
        public int OffersBoughtThisDuration { get; set; }
        [ProtoMember(4)]
        public long LastBoughtTimestamp { get; set; }
    }
}
