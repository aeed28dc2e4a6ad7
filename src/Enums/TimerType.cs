/*
 * None through GachaGoldAdFreeTry take 0 to 8, and each later timer is pinned to a spaced value
 * from 22 up to 90.
 */
namespace SAC.Shared.Enums
{
    public enum TimerType
    {
        None, 
        Stamina, 
        Skillpoint, 
        // Gacha Shop
        GachaBronzeFreeTry, 
        GachaBronzeAdFreeTry, 
        GachaSilverFreeTry, 
        GachaSilverAdFreeTry, 
        GachaGoldFreeTry, 
        GachaGoldAdFreeTry, 
        /// <summary>
        /// Pinned to 22, so no member uses the values 9 to 21.
        /// </summary>
        ConsumableMerchantRestockTimer=22, 
        EquipmentMerchantRestockTimer=23, 
        ArenaShopRestockTimer=24, 
        AdventureShopRestockTimer=25, 
        CombatPower=30,
        DailyStageTriesTimer=40,
        ExpeditionTimer=50,
        DailyPvpRankRewardTimer=60,
        DailyStaminaAndSkillPointTimer=70,
        UpdateLeaderboardsTimer=80,
		ResetBoughtRefillShopOffersDailyTimer=90
    }
}
