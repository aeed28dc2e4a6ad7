/*
 * Floating text kinds numbered 0 to 7, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum TextType
    {
        None,
        BaseAttack,
        NormalOnEnemy,
        NormalOnHero,
        Critical,
        CriticalSpecial,
        Special,
        Healing
    }
}
