/*
 * Mission kinds numbered First 0 through Payout 3; First is the default.
 */
namespace SAC.Shared.Enums
{
    public enum MissionType
    {
       First=0,
       FollowUp,
       Daily,
       Payout
    }
}
