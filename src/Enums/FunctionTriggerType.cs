/*
 * Names the reset, reduce and refill actions a trigger can run, numbered 0 to 9 in declaration
 * order. None is 0, and only appending keeps the existing numbers.
 */
namespace SAC.Shared.Enums
{
    public enum FunctionTriggerType
    {
        None,
        ResetLimitedTries,
        ResetLimitedPvpTries,
        SkillPointsRefill,
        StaminaRefill,
        RefreshFriendCharacter,
        ReduceLimitedTriesByOne,
        ReduceLimitedPvpTriesByOne,
        ResetLimitedDungeonTries,
        ReduceLimitedDungeonTriesByOne
    }
}
