// Stand-in for the game framework's maintenance status; the shared code only carries it.
namespace Chimera.Library.Components.DotNet.Enums.Maintenance
{
	public enum MaintenanceStatus
	{
	}
}
