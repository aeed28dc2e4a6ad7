/*
 * PvP AI skill kinds numbered 0 to 4, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum PvPaiSkillType
    {
        None,
        Position,
        Range,
        Melee,
        Defensiv
    }
}
