/*
 * Expedition states None through Blocked, numbered 0 to 4 in declaration order.
 */
namespace SAC.Shared.Enums
{
    public enum ExpeditionStatus
    {
        None,
        Running,
        Finished,
        Claimed,
        Blocked
    }
}
