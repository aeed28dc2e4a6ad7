/*
 * Lists the ways a battle can end; None is value 0 and so the default.
 */
namespace SAC.Shared.Enums
{
    public enum BattleEndReason
    {
        None,
        Win,
        Lose,
        Retreat,
        AppClosed,
        Draw
    }
}
