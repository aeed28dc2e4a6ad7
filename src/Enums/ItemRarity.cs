/*
 * Rarity tiers 1 to 5; the zero default matches no member.
 */
namespace SAC.Shared.Enums
{
    public enum ItemRarity
    {
        Common = 1,
        Uncommon = 2,
        Rare = 3,
        Epic = 4,
        Legendary = 5
    }
}
