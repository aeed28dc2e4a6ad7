/*
 * Numbers each game feature explicitly from 1 to 23, so reordering the members changes no value.
 * The zero default names no feature, and a new feature needs the next free number, 24.
 */
namespace SAC.Shared.Enums
{
    public enum FeatureType
    {
        SkillScreen = 1,
        ActiveSkills = 2,
        Shop = 3,
        Campaign = 4,
        InventoryScreen = 5,
        Inventory = 6,
        SkillPassive = 7,
        Quests = 8,
        Gacha = 9,
        UpgradeScreen = 10,
        UpgradeEnhance = 11,
        SkillSpirit = 12,
        UpgradeEvolution = 13,
        CampaignVeteran = 14,
        UpgradeForge = 15,
        CampaignElite = 16,
        Messages = 17,
        PvP = 18,
        Dungeon = 19,
        Rankings = 20,
        Expedition = 21,
        Friends = 22,
        Missions = 23,
    };
}
