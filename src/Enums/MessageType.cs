/*
 * Message kinds numbered 0 to 5, with None as the zero default.
 */
namespace SAC.Shared.Enums
{
    public enum MessageType
    {
        None,
        AskStamina,
        GiveStamina,
        SendKey,
        DailyReward,
        System
    };
}
