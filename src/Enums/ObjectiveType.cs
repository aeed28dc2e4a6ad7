namespace SAC.Shared.Enums
{
    /// <summary>
    /// None is 0, so only DaE marks a real objective.
    /// </summary>
    public enum ObjectiveType
    {
        None,
        DaE // Dark Ages Elimination
    }
}
