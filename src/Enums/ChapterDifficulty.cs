/*
 * Difficulty tiers with None last at 3, so default(ChapterDifficulty) is Normal, not None.
 */
namespace SAC.Shared.Enums
{
    public enum ChapterDifficulty
    {
        Normal,  
        Veteran,
        Elite,
        None
    }
}
