/*
 * Terrain tile themes numbered 0 to 8, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum TerrainTileTheme
    {
        None,
        Sewer,
        Forest,
        Lava,
        Desert,
        Mountain,
        BurningCity,
        DryMountain,
		Cave,
    };
}
