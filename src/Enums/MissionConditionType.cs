namespace SAC.Shared.Enums
{
    /// <summary>
    /// Chooses how a mission's progress value is compared with its objective value.
    /// </summary>
    public enum MissionConditionType
    {
        /// <summary>
        /// error type -> no work without settings the filter/object type
        /// </summary>
        None,
        /// <summary>
        /// The Value has to be greater or equal then the objective value
        ///     Use case could be you have to up a character skill to 10 or higher
        ///     Or to it a certain amount of eliminations over the game
        /// </summary>
        ValueGreaterOrEqual,
        /// <summary>
        /// The value has to be smaller or equal then the objective value
        ///     Use case for this condition could be you have to complete 10 or less stages with a certain 
        ///     compostion to earn a certain reward
        /// </summary>
        ValueSmallerOrEqual
    }
}
