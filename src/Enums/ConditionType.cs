/*
 * Condition checks numbered 0 to 16 in declaration order, from health comparisons through buff and
 * debuff presence to melee range, hit and count tests. none is 0, and inserting a member renumbers
 * every member after it.
 */
namespace SAC.Shared.Enums
{
    public enum ConditionType
    {
        none,
        healthMore,
        healthMoreOrEqual,
        healthEqual,
        healthLess,
        healthLessOrEqual,
        isDead,
        hasDebuff,
        hasNoBuff,
        hasNoDebuff,
        hasBuff,
        enemyInMeleeRange,
        noEnemyInMeleeRange,
        wasHit,
        monsterCountLess,
        enemyIsPoisoned,
        healthInterval,
    }
}
