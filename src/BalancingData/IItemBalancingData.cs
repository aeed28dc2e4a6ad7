/*
 * Declares the settable text, icon, rarity and sell-value fields of an item balancing record;
 * Rarity is a plain int here.
 */
namespace SAC.Shared.BalancingData
{
    public interface IItemBalancingData
    {
        string LocaIdent { get; set; }
        string IconName { get; set; }
        int Rarity { get; set; }
        int SellValue { get; set; }
    }
}
