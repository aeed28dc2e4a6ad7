/*
 * Notification kinds for events, numbered 0 to 2; None is the default.
 */
namespace SAC.Shared.Enums
{
    public enum EventNotificationType
    {
        None,
        SpecialEvent,
        PurchaseEvent
    }
}
