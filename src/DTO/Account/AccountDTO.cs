/*
 * Protobuf-net messages for loading an account and for linking platform identities to one: the
 * request sends the account id with optional identifiers and client details, and the response
 * returns the account data and whether the account was just created. Each class is written and
 * read through its base, which lists it under a ProtoInclude tag, so the tags here only need to be
 * unique within each class.
 */
namespace SAC.Shared.DTO.Account
{
    using SAC.Shared.Enums;
    using SAC.Shared.Models;
    using ProtoBuf;

    /// <summary>
    /// Tags 1 to 13 are the wire field numbers; renumbering one breaks reading messages written
    /// with the old numbers.
    /// </summary>
    [ProtoContract()]
    public class AccountRequestDto : BaseRequestDTO
    {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)] 
        public string VendorId { get; set; }
        [ProtoMember(3)]
        public string Culture { get; set; }
        [ProtoMember(4)]
        public string PublisherId { get; set; }
        [ProtoMember(5)]
        public long FacebookId { get; set; }
        [ProtoMember(6)]
        public long TwitterId { get; set; }
        [ProtoMember(7)]
        public string Email { get; set; }
        [ProtoMember(8)]
        public int BalancingDataVersion { get; set; }
        [ProtoMember(9)]
        public string GamecenterId { get; set; }
        [ProtoMember(10)] 
        public string GooglePlayId { get; set; }
        [ProtoMember(11)]
        public PlayerAnalyticsData PlayerAnalytics { get; set; }
        [ProtoMember(12)]
        public string StoreVersion { get; set; }
        [ProtoMember(13)]
        public bool AppMaximize { get; set; }
    }

    [ProtoContract()]
    public class AccountResponseDto : BaseResponseDTO
    {
        [ProtoMember(1)]
        public AccountData Account { get; set; }
        [ProtoMember(2)]
        public bool IsNewAccount { get; set; }
    }

    [ProtoContract()]
    public class LinkAccountRequestDto : BaseRequestDTO
    {
        [ProtoMember(1)]public string AccountId { get; set; }
        [ProtoMember(2)]public string PublisherId { get; set; }
        [ProtoMember(3)]public long FacebookId { get; set; }
        [ProtoMember(4)]public long TwitterId { get; set; }
        [ProtoMember(5)]public string GamecenterId { get; set; }
        [ProtoMember(6)]public string GooglePlayId { get; set; }
    }

    /// <summary>
    /// Empty body: only the inherited result fields travel back.
    /// </summary>
    [ProtoContract()]
    public class LinkAccountResponseDto : BaseResponseDTO
    {
    }
}
