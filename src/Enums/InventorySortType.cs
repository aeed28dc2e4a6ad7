/*
 * Inventory sort groups; Consumable is 0 and so the default.
 */
namespace SAC.Shared.Enums
{
    public enum InventorySortType
    {
        Consumable,
        Equipped,
        Equipment,
        Resources
    }
}
