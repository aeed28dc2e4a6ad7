/*
 * Dialog sides start at 1, so the zero default matches no member.
 */
namespace SAC.Shared.Enums
{
    public enum DialogPositionType
    {
        Left = 1,
        Right = 2,
    }
}
