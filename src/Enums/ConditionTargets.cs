/*
 * Target groups for conditions, numbered 0 to 4; none is the default.
 */
namespace SAC.Shared.Enums
{
    public enum ConditionTargets
    {
        none,
        enemies,
        self,
        selfAndFriends,
        friends,
    }
}
