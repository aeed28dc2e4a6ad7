/*
 * Common base of every response message: a result code, an ErrorLocaIdent string and a timestamp,
 * with the ProtoInclude list mapping each subtype tag to its concrete response class. Any reply
 * can be read as BaseResponseDTO and its Result checked before casting to the expected subtype.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    using Enums;

    // Response tags are numbered independently of the request tags, so a pair need not match. For
    // example, ClaimPvpRewards uses 134 for its request but 151 here, and AskStamina uses 135
    // versus 154. Each tag must stay unique and fixed, since a reader resolves the concrete class
    // from the tag alone.
    [ProtoContract]
    [ProtoInclude(101, typeof(Account.AccountResponseDto))]
    [ProtoInclude(103, typeof(GetCharacterResponseDTO))]
    [ProtoInclude(104, typeof(EquipCharacterResponseDTO))]
    [ProtoInclude(106, typeof(BattleEndResponseDTO))]
    [ProtoInclude(107, typeof(AddInventoryResponseDTO))]
    [ProtoInclude(109, typeof(Shop.SellInventoryItemResponseDTO))]
    [ProtoInclude(110, typeof(BattleStartResponseDTO))]
    [ProtoInclude(111, typeof(StatusResponseDTO))]
    [ProtoInclude(113, typeof(Shop.BuyShopOfferResponseDTO))]
    [ProtoInclude(114, typeof(AssetInfoResponseDTO))]
    [ProtoInclude(115, typeof(GachaResponseDto))]
    [ProtoInclude(116, typeof(GetAllMissionsResponseDto))]
    [ProtoInclude(117, typeof(MissionFinishedResponseDto))]
    [ProtoInclude(118, typeof(FusionEnhanceResponseDto))]
    [ProtoInclude(119, typeof(Shop.GetShopOfferLootResponseDto))]
    [ProtoInclude(120, typeof(AssetInfoReloadResponseDTO))]
    [ProtoInclude(121, typeof(FetchMessagesResponseDTO))]
    [ProtoInclude(122, typeof(OpenMessagesResponseDTO))]
    [ProtoInclude(123, typeof(PvpResponseDto))]
    [ProtoInclude(125, typeof(Friend.InviteFriendResponseDto))]
    [ProtoInclude(126, typeof(Friend.DeclineFriendResponseDto))]
    [ProtoInclude(127, typeof(Friend.AcceptFriendResponseDto))]
    [ProtoInclude(128, typeof(Friend.SendResourcesResponseDto))]
    [ProtoInclude(129, typeof(DailyLoginRewardsResponseDto))]
    [ProtoInclude(130, typeof(ClaimDailyLoginRewardResponseDto))]
    [ProtoInclude(131, typeof(PvpStartResponseDto))]
    [ProtoInclude(132, typeof(PvpEndResponseDto))]
    [ProtoInclude(133, typeof(CharactersResponseDto))]
    [ProtoInclude(136, typeof(Friend.GiveStaminaResponseDto))]
    [ProtoInclude(137, typeof(PvpResultsResponseDto))]
    [ProtoInclude(138, typeof(PlayerNameResponseDto))]
    [ProtoInclude(140, typeof(GetPvpRanksResponseDto))]
    [ProtoInclude(141, typeof(Expedition.ExpeditionStartResponseDto))]
    [ProtoInclude(142, typeof(ClaimExpeditionResponseDto))]
    [ProtoInclude(143, typeof(Leaderboard.LeaderboardTopRanksResponseDto))]
    [ProtoInclude(144, typeof(Player.TutorialTaskFinishedResponseDto))]
    [ProtoInclude(145, typeof(GetPlayerVipResponseDto))]
    [ProtoInclude(146, typeof(Account.LinkAccountResponseDto))]
    [ProtoInclude(147, typeof(Shop.ClaimPurchaseEventResponseDto))]
    [ProtoInclude(148, typeof(Shop.InAppPurchaseResponseDto))]
    [ProtoInclude(149, typeof(Story.SetStoryProgressResponseDto))]
    [ProtoInclude(150, typeof(SkillUpgradeResponseDTO))]
    [ProtoInclude(151, typeof(ClaimPvpRewardsResponseDto))]
    [ProtoInclude(152, typeof(FusionForgeResponseDto))]
    [ProtoInclude(153, typeof(FusionEvolveResponseDto))]
    [ProtoInclude(154, typeof(Friend.AskStaminaResponseDto))]
    [ProtoInclude(155, typeof(PingResponseDTO))]
    [ProtoInclude(156, typeof(Friend.FindFacebookFriendsResponseDto))]
    [ProtoInclude(157, typeof(Friend.GetFriendsResponseDto))]
    [ProtoInclude(158, typeof(Friend.GetSuggestedFriendsResponseDto))]
    [ProtoInclude(159, typeof(MaintenanceCheckResponseDTO))]
    [ProtoInclude(160, typeof(Shop.ActivateSpecialOfferResponseDto))]
    [ProtoInclude(161, typeof(Friend.FindByReferralCodeResponseDto))]
    [ProtoInclude(162, typeof(Expedition.ExpeditionUpdateResponseDto))]
    [ProtoInclude(164, typeof(Friend.InviteRewardResponseDto))]
    [ProtoInclude(165, typeof(Character.UpsightMilestoneResponseDto))]
    public class BaseResponseDTO
    {
        // Header tags 200 to 220 sit above the highest include tag, 165, which keeps this
        // message's field numbers distinct. An unset Result is not written and reads back as the
        // enum's zero value.
        [ProtoMember(200)]
        public RESTResultEnum Result { get; set; }
        [ProtoMember(210)]
        public string ErrorLocaIdent { get; set; }
        // This is separate from the request Timestamp, because the two base classes share no
        // members.
        [ProtoMember(220)]
        public long Timestamp { get; set; }
    }
}
