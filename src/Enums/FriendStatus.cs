/*
 * Friend relation states with explicit values 0 to 4; None is the default.
 */
namespace SAC.Shared.Enums
{
    public enum FriendStatus
    {
        None = 0,
        RequestIncoming = 1,
        RequestOutgoing = 2,
        Friend = 3,
        Suggested = 4
    }
}
