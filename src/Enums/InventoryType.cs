/*
 * Inventory categories with explicit values 0 to 13, None being 0. The explicit numbers mean
 * reordering the members changes no value.
 */
namespace SAC.Shared.Enums
{
    public enum InventoryType
    {
        None = 0,
        Hands = 1,
        Armor = 2,
        Jewelry = 3,
        Consumable = 4,
        Skill = 5,
        Spirit = 6,
        Currency = 7,
        Resources = 8,
		Chest = 9,
		Custom = 10,
		Vote = 11,
		Quest = 12,
		Key = 13
	}
}
