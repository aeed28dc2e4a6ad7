/*
 * MaxEquipableSlot shares value 3 with CharacterSkill3, so turning 3 into text may give either
 * name. The weapon and base-attack slots start at 100.
 */
namespace SAC.Shared.Enums
{
    public enum SkillSlot
    {
        UltimateSkill = 0,
        CharacterSkill1 = 1,
        CharacterSkill2 = 2,
        CharacterSkill3 = 3,
        MaxEquipableSlot = 3,
        WeaponSkill = 100,
        MeleeBaseAttack = 101,
        RangeBaseAttack = 102
    }
}
