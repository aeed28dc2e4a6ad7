/*
 * Common base of every request message: it carries the caller's token, a timestamp, the client
 * version and the platform name, and its ProtoInclude list tells protobuf-net which concrete
 * request each subtype tag stands for. A request is serialized as this base with its subtype's
 * fields nested under that tag, so reading it as BaseRequestDTO yields the concrete request
 * object.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;

    // A request class not listed here can't be serialized or deserialized as a BaseRequestDTO.
    // Include tags must stay fixed once in use and must not repeat or clash with the member tags
    // below, since both share this message's field numbers.
    [ProtoContract]
    [ProtoInclude(101, typeof(Account.AccountRequestDto))]
    [ProtoInclude(103, typeof(GetCharacterRequestDTO))]
    [ProtoInclude(104, typeof(EquipCharacterRequestDTO))]
    [ProtoInclude(106, typeof(BattleEndRequestDTO))]
    [ProtoInclude(107, typeof(AddInventoryRequestDTO))]
    [ProtoInclude(109, typeof(Shop.SellInventoryItemRequestDTO))]
    [ProtoInclude(110, typeof(BattleStartRequestDTO))]
    [ProtoInclude(111, typeof(StatusRequestDTO))]
    [ProtoInclude(113, typeof(Shop.BuyShopOfferRequestDTO))]
    [ProtoInclude(114, typeof(AssetInfoRequestDTO))]
    [ProtoInclude(115, typeof(GachaRequestDto))]
    [ProtoInclude(116, typeof(GetAllMissionsRequestDto))]
    [ProtoInclude(117, typeof(MissionFinishedRequestDto))]
    [ProtoInclude(118, typeof(FusionEnhanceRequestDto))]
    [ProtoInclude(119, typeof(Shop.GetShopOfferLootRequestDto))]
    [ProtoInclude(120, typeof(AssetInfoReloadRequestDTO))]
    [ProtoInclude(121, typeof(FetchMessagesRequestDTO))]
    [ProtoInclude(122, typeof(OpenMessagesRequestDTO))]
    [ProtoInclude(123, typeof(PvpRequestDto))]
    [ProtoInclude(125, typeof(Friend.InviteFriendRequestDto))]
    [ProtoInclude(126, typeof(Friend.DeclineFriendRequestDto))]
    [ProtoInclude(127, typeof(Friend.AcceptFriendRequestDto))]
    [ProtoInclude(128, typeof(Friend.SendResourcesRequestDto))]
    [ProtoInclude(129, typeof(DailyLoginRewardsRequestDto))]
    [ProtoInclude(130, typeof(ClaimDailyLoginRewardRequestDto))]
    [ProtoInclude(131, typeof(PvpStartRequestDto))]
    [ProtoInclude(132, typeof(PvpEndRequestDto))]
    [ProtoInclude(133, typeof(CharactersRequestDto))]
    [ProtoInclude(134, typeof(ClaimPvpRewardsRequestDto))]
    [ProtoInclude(135, typeof(Friend.AskStaminaRequestDto))]
    [ProtoInclude(136, typeof(Friend.GiveStaminaRequestDto))]
    [ProtoInclude(137, typeof(PvpResultsRequestDto))]
    [ProtoInclude(138, typeof(PlayerNameRequestDto))]
    [ProtoInclude(140, typeof(GetPvpRanksRequestDto))]
    [ProtoInclude(141, typeof(Expedition.ExpeditionStartRequestDto))]
    [ProtoInclude(142, typeof(ClaimExpeditionRequestDto))]
    [ProtoInclude(143, typeof(Leaderboard.LeaderboardTopRanksRequestDto))]
    [ProtoInclude(144, typeof(Player.TutorialTaskFinishedRequestDto))]
    [ProtoInclude(145, typeof(GetPlayerVipRequestDto))]
    [ProtoInclude(146, typeof(Account.LinkAccountRequestDto))]
    [ProtoInclude(147, typeof(Shop.ClaimPurchaseEventRequestDto))]
    [ProtoInclude(148, typeof(Shop.InAppPurchaseRequestDto))]
    [ProtoInclude(149, typeof(Story.SetStoryProgressRequestDto))]
    [ProtoInclude(150, typeof(SkillUpgradeRequestDTO))]
    [ProtoInclude(152, typeof(FusionForgeRequestDto))]
    [ProtoInclude(153, typeof(FusionEvolveRequestDto))]
    [ProtoInclude(154, typeof(PingRequestDTO))]
    [ProtoInclude(155, typeof(Friend.FindFacebookFriendsRequestDto))]
    [ProtoInclude(156, typeof(Friend.GetFriendsRequestDto))]
    [ProtoInclude(157, typeof(Friend.GetSuggestedFriendsRequestDto))]
    [ProtoInclude(158, typeof(MaintenanceCheckRequestDTO))]
    [ProtoInclude(159, typeof(Shop.ActivateSpecialOfferRequestDto))]
    [ProtoInclude(160, typeof(Friend.FindByReferralCodeRequestDto))]
    [ProtoInclude(161, typeof(Expedition.ExpeditionUpdateRequestDto))]
    [ProtoInclude(163, typeof(Friend.InviteRewardRequestDto))]
    [ProtoInclude(164, typeof(Character.UpsightMilestoneRequestDto))]
    public class BaseRequestDTO
    {
        // Header tags start at 230, above every include tag (the highest is 164), so header fields
        // and subtype tags never collide within this message.
        [ProtoMember(230)]
        public string UserToken { get; set; }
        // A zero value is the protobuf default and is not written, so it reads back as 0.
        [ProtoMember(240)]
        public long Timestamp { get; set; }
        [ProtoMember(250)]
        public string ClientVersion { get; set; }
        [ProtoMember(260)]
        public string PlatformName { get; set; }

        // Never returns null: an unset ClientVersion comes back as the text "(null)", while any
        // set value is returned as is.
        public string GetFullVersionString()
        {
            return ClientVersion ?? "(null)";
        }
    }
}
