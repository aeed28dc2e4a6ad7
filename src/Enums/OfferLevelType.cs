/*
 * Offer level modes: None 0, Exact 1 and Relative 2.
 */
namespace SAC.Shared.Enums
{
    public enum OfferLevelType
    {
        None,
        Exact,
        Relative
    }
}
