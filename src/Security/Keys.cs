/*
 * Exposes a public, static and writable string field named Secret.
 */
namespace SAC.Shared.Security
{
	public static class Keys
	{
		public static string Secret = "YOUR_SECRET_HERE";
	}
}
