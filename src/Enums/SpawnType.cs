/*
 * Spawn rules numbered 0 to 5, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum SpawnType
    {
        None,
        MustSpawn,
        ChanceSpawn,
        ExclusivSpawn,
        FixedComposition,
        MustExclusivSpawn
    }
}
