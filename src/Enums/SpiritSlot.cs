/*
 * Spirit slots numbered 0 to 4, with Passive last at 4.
 */
namespace SAC.Shared.Enums
{
    public enum SpiritSlot
    {
        MagicSpirit = 0,
        PowerSpirit = 1,
        AegisSpirit = 2,
        RogueSpirit = 3,
        Passive = 4
    }
}
