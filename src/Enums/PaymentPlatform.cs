/*
 * Unknown is 0, so an unset platform reads as Unknown.
 */
namespace SAC.Shared.Enums
{
    public enum PaymentPlatform
    {
		Unknown,
		Apple,
		Google,
    }
}
