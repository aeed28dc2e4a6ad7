/*
 * Holds account fields as a protobuf contract whose member numbers, not property names, identify
 * each field on the wire.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{
    [ProtoContract]
    public class AccountData
    {
        /// <summary>
        /// Changing or reusing a ProtoMember number breaks reading data written with the old
        /// numbering; a new field needs a new number, the next free one being 19.
        /// </summary>
        [ProtoMember(1)]
        public string AccountId { get; set; }

        [ProtoMember(2)]
        public string EMail { get; set; }

        [ProtoMember(3)]
        public string VendorId { get; set; }

        [ProtoMember(4)]
        public bool IsGuestAccount { get; set; }

        /// <summary>
        /// When absent from incoming data, these long fields keep their default of 0.
        /// </summary>
        [ProtoMember(5)]
        public long CreationDate { get; set; }

        [ProtoMember(6)]
        public string Culture { get; set; }

        [ProtoMember(7)]
        public long BannedUntil { get; set; }

        [ProtoMember(8)]
        public string BanReason { get; set; }

        [ProtoMember(9)]
        public string Usertoken { get; set; }

        [ProtoMember(10)]
        public long TokenExpiresAt { get; set; }

        [ProtoMember(11)]
        public string PublisherId { get; set; }

        [ProtoMember(12)]
        public long FacebookId { get; set; }

        [ProtoMember(13)]
        public long TwitterId { get; set; }

        [ProtoMember(14)]
        public int BalancingDataVersion { get; set; }

        [ProtoMember(15)]
        public string GamecenterId { get; set; }

        [ProtoMember(16)]
        public string GooglePlayId { get; set; }

        [ProtoMember(17)]
        public string StoreVersion { get; set; }

        [ProtoMember(18)]
        public string ReferralCode { get; set; }
    }
}
