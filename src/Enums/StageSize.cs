/*
 * Stage sizes numbered 0 to 2, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum StageSize
    {
        None,
        MainStage,
        SmallStage
    }
}
