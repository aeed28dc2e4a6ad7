/*
 * Extends the item balancing contract with one settable integer fusion XP value.
 */
namespace SAC.Shared.BalancingData
{
    public interface IFusionItemBalancingData : IItemBalancingData
    {
        int FusionXP { get; set; }
    }
}
