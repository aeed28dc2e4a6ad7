namespace SAC.Shared.Enums
{
    /// <summary>
    /// None to LastShopTime take values 0 to 20, and Event is pinned to 21 so the members after it
    /// continue from there up to 46. IsMonthlyPayoutAvailable is pinned to 47, the first number
    /// none of them takes. Inserting a member before Event or after it shifts the numbers of the
    /// members that follow.
    /// </summary>
    public enum RequirementType
    {
        None,
        ChampionLevel,
        CharacterLevel,
        HasClass,
        HaveItem,
        HaveNotItem,
        Chapter,
        StageLevel,
        ChapterDifficulty,
        Time,
        HasPaid,
        OpenedGacha,
        NotOpenedGacha,
        UsedGacha,
        LastGachaTime,
        BoughtOffer,
        NotBoughtOffer,
        UsedShop,
        BoughtInCategory,
        NotBoughtInCategory,
        LastShopTime,
        IsMonthlyPayoutAvailable = 47,
        Event = 21,
        GachaEventActive,
        IsVipLevel,
        HasVipStaminaRefill,
        HasVipSkillPointsRefill,
        HasVipResetLimitedTries,
        HasVipFriendRefresh,
        AccountLifeTimeInDays,
        PurchasedDiamonds,
        LastRealMoneyPurchaseInHours,
        SOWasActivatedBefore,
        SOWasNotActivatedBefore,
        BoughtSpecialOffer,
        NotBoughtSpecialOffer,
        MainHandLvlComparedToCharLvl,
        OffHandLvlComparedToCharLvl,
        BodyArmorLvlComparedToCharLvl,
        BootsLvlComparedToCharLvl,
        BeltLvlComparedToCharLvl,
        NecklaceLvlComparedToCharLvl,
        RingLvlComparedToCharLvl,
        EarringLvlComparedToCharLvl,
        DiamondBalance,
        GoldBalance,
        SOWithSeriesIsActive,
        NoSOWithSeriesIsActive
    }
}
