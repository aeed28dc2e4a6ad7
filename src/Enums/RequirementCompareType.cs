/*
 * Comparison operators numbered 0 to 5, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum RequirementCompareType
    {
        None,
        Equal,
        Higher,
        HigherOrEqual,
        Lower,
        LowerOrEqual
    }
}
