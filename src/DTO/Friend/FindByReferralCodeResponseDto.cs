/*
 * Protobuf-net contract for the reply to a referral-code lookup, carrying the found player's
 * account and platform ids, three class levels, character data, inventory and name.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Friend {
    [ProtoContract]
    public class FindByReferralCodeResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public long FacebookId { get; set; }
        [ProtoMember(3)]
        public string GamecenterId { get; set; }
        [ProtoMember(4)]
        public string GooglePlayId { get; set; }
        [ProtoMember(5)]
        public long LastOnlineTimestamp { get; set; }
        [ProtoMember(6)]
        public int SeraphimLevel { get; set; }
        [ProtoMember(7)]
        public int WarriorLevel { get; set; }
        [ProtoMember(8)]
        public int ArcherLevel { get; set; }
        [ProtoMember(9)]
        public CharacterData CharacterData { get; set; }
        /// <summary>
        /// Inventory travels as raw bytes rather than a typed model, so the receiver must decode it
        /// separately.
        /// </summary>
        [ProtoMember(10)]
        public byte[] InventoryBlob { get; set; }
        [ProtoMember(11)]
        public string PlayerName { get; set; }
        /// <summary>
        /// Fields are matched by tag number, not name, so new members need unused tags and existing
        /// tags must not change.
        /// </summary>
        [ProtoMember(12)]
        public bool FoundReferralCode { get; set; }
    }
}
