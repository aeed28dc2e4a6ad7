/*
 * Passive attributes; None is 0 and Immunity is 1.
 */
namespace SAC.Shared.Enums
{
    public enum PassiveAttribute
    {
        None,
        Immunity        
    }
}
