/*
 * Leaderboard kinds numbered 0 to 2; PvpRank is the default.
 */
namespace SAC.Shared.Enums
{
    public enum LeaderboardType
    {
        PvpRank,
        CombatPower,
        Mastery
    }
}
