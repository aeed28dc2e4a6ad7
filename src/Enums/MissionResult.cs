/*
 * Mission outcomes numbered from Expired at 0 to WinAndClaim at 3.
 */
namespace SAC.Shared.Enums
{
    public enum MissionResult
    {
        Expired=0,
        Abort,
        Win,
        WinAndClaim
    }
}
