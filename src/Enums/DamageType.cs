/*
 * Physical or magical damage, with None at 0 as the default.
 */
namespace SAC.Shared.Enums
{
    public enum DamageType
    {
        None,
        Physical,
        Magical
    }
}
