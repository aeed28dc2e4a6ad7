/*
 * Event kinds numbered 0 to 2, with None as the zero default.
 */
namespace SAC.Shared.Enums
{
    public enum EventType
    {
        None,
        AdventureDay,
        PurchaseEvent
    }
}
