namespace SAC.Shared.Enums
{
    /// <summary>
    /// Members up to MaxEnhanceItem are implicitly numbered 0 to 32. From EvolveItem on, values are
    /// explicit, leaving 33 to 35 and 38 to 39 unused; insert new members only with explicit
    /// values.
    /// </summary>
    public enum MissionObjectiveType
    {
        /// <summary>
        /// undelceared type well to something not working
        /// </summary>
        None,
        /// <summary>
        /// Upgrade one of the character skill to this level
        /// </summary>
        UpgradeCharacterSkill,
        /// <summary>
        /// choice certain character for allies
        /// </summary>
        TakeAllyToBattle,
        /// <summary>
        /// start a certain expiditon
        /// </summary>
        StartAnExpedition,
        /// <summary>
        /// Spend amount of diamonds
        /// </summary>
        SpendDiamonds,
        /// <summary>
        /// send friends a gift
        /// </summary>
        SendGiftToFriend,
        /// <summary>
        /// open a amount of chest
        /// </summary>
        OpenTreasureChest,
        /// <summary>
        /// should check if the login time are inside a range
        /// </summary>
        LoginAtTimeFrame,
        /// <summary>
        /// upgrade characters to level
        /// </summary>
        LevelUpCharacter,
        /// <summary>
        /// invite a amount of friends
        /// </summary>
        InviteFriend,
        /// <summary>
        /// upgrade items with enhance to level
        /// </summary>
        EnhanceItem,
        /// <summary>
        /// complete veteran stages a amount - the filtering parts could be ChapterIdentifier or StageSize
        /// </summary>
        CompleteVeteranStages,
        /// <summary>
        /// complete stages a amount or stage (Identifier,Size,Difficult)
        /// , this could also be done to test payout rewards if you need to check if the player spend a minimum amount 
        ///      if a certain difficult you can use the enum ConditionType.ValueSmallerOrEqual
        /// </summary>
        CompleteStages,
        /// <summary>
        /// complete the amount of pvp battles
        /// </summary>
        CompletePVPBattles,
        /// <summary>
        /// complete sages a amount on the elite stage, you also can set a certain element with value
        /// </summary>
        CompleteEliteStages,
        /// <summary>
        /// spent a certain amount of gold
        /// </summary>
        SpendGold,
        /// <summary>
        /// level up a character max as "set-value in objective - 1"
        /// can be used as conditional payout trigger to check how many character are lower then "set-value in objective"
        /// </summary>
        ReachCharacterLevel,
        /// <summary>
        /// how much items with legendary star/ quality should be owned
        /// </summary>
        EquipLegendaryItem,
        /// <summary>
        /// how much items with rare star/ quality should be owned
        /// </summary>
        EquipRareItem,
        /// <summary>
        /// how much items with epic star/ quality should be owned
        /// </summary>
        EquipEpicItem,
        /// <summary>
        /// equip legendary equipment
        /// </summary>
        EquipLegendaryEquipment,
        /// <summary>
        /// equip epic equipment
        /// </summary>
        EquipEpicEquipment,
        /// <summary>
        /// equip rare equipment
        /// </summary>
        EquipRareEquipment,
        /// <summary>
        /// complete a certain chapter -> the bool in the objective need to be set to true
        /// </summary>
        CompleteChapter,
        /// <summary>
        /// this is more an trigger for count -> need to have a filter for fight/stage identifier or the bool and the value has to be
        /// </summary>
        KillBoss,
        /// <summary>
        /// have to kill a certain amount of enemies, you can use this as campaign quest to! use the combination with condition GreaterThenOrEqual
        /// </summary>
        KillEnemy,
        /// <summary>
        /// complete the whole normal chapter -> bool true
        /// </summary>
        CompleteNormalCampaign,
        /// <summary>
        /// complete the veteran chapter -> bool true
        /// </summary>
        CompleteVeteranCampaign,
        /// <summary>
        /// complete the elite chapter -> bool true
        /// </summary>
        CompleteEliteCampaign,
        /// <summary>
        /// Complete the final in the way you use a blitz ticket
        /// </summary>
        BlitzAStage,
        /// <summary>
        /// Reach a certain rank in pvp arena
        /// </summary>
        ReachArenaRank,
        /// <summary>
        /// Defeat opponents in pvp
        /// </summary>
        DefeatOpponentsInPvp,
        /// <summary>
        /// Upgrade items with enhance until enhance level reached
        /// </summary>
        MaxEnhanceItem,
        /// <summary>
        /// Evolve Items until Level
        /// </summary>
        EvolveItem = 36,
        /// <summary>
        /// Forge Runes
        /// </summary>
        ForgeRune = 37,
        /// <summary>
        /// Rank Skills until Evolution Level
        /// </summary>
        RankSkillTo = 40,
        /// <summary>
        /// Summon Spirits
        /// </summary>
        SummonSpirit = 41,
        /// <summary>
        /// Evolve Spirits until Evolution Level
        /// </summary>
        UpgradeSpiritTo = 42,
        /// <summary>
        /// Collect x Spirits
        /// </summary>
        CollectSpirits = 43,
        /// <summary>
        /// Has Character a certain Friendship Level
        /// </summary>
        GainFriendshipLevel = 44,
        /// <summary>
        /// Invite a Friend X Times as Ally
        /// </summary>
        InviteFriendToAlly = 45,
        /// <summary>
        /// Get x Allies
        /// </summary>
        GetAllies = 46,
        /// <summary>
        /// Share Battle Result
        /// </summary>
        ShareBattleResult = 47,
        /// <summary>
        /// Link With Facebook
        /// </summary>
        LinkWithFacebook = 48,
        /// <summary>
        /// Link With Twitter
        /// </summary>
        LinkWithTwitter = 49,
        /// <summary>
        /// Link With Lorvevex
        /// </summary>
        LinkWithLorvevex = 50,
        /// <summary>
        /// Connect With Gamecenter
        /// </summary>
        ConnectToGamecenter = 51,
        /// <summary>
        /// Open Gold Treasure Chest
        /// </summary>
        UseGoldTreasureChest = 52,
        /// <summary>
        /// Use Silver Treasure Chest
        /// </summary>
        UseSilverTreasureChest = 53,
        /// <summary>
        /// Reach Vip Level
        /// </summary>
        GetVipLevel = 54,
        /// <summary>
        /// All daily quests completed
        /// </summary>
        DailyFulfilled = 55,
        /// <summary>
        /// All quests completed
        /// </summary>
        QuestsFulfilled = 56,

        /// <summary>
        ///  Collect monthly Reward
        ///  </summary>
        DailyPayout = 57
    }
}
