/*
 * Skill kinds numbered 0 to 4, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum SkillType
    {
        None,
        BaseAttack,
        CharacterSkill,
        WeaponSkill,
        UltimateSkill,
    }
}
