/*
 * StartDate is 0, and the weekdays follow from Monday at 1 to Sunday at 7.
 */
namespace SAC.Shared.Enums
{
    public enum EventRecurringType
    {
        StartDate,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday
    }
}
