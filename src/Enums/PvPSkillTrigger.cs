/*
 * PvP skill trigger kinds numbered 0 to 4, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum PvPSkillTrigger
    {
        None,
        Melee,
        DebufOrPCdidPositionSkill,
        SkillInRange,
        AfterHit
    }
}
