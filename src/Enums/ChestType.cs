/*
 * Chest tiers from bronze to gold, with None at 0 as the default.
 */
namespace SAC.Shared.Enums
{
    public enum ChestType
    {
        None,
        BronzeChest,
        SilverChest,
        GoldChest,
    }
}
