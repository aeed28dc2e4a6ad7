/*
 * Scaling sources for values, numbered 0 to 3; none is the default.
 */
namespace SAC.Shared.Enums
{
    public enum ScaleAttribute
    {
        none,
        flat,
        attackPower,
        healthPoint
    }
}
