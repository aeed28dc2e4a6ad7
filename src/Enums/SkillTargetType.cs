/*
 * Target selection modes with explicit values 0 to 31, so reordering the members changes no
 * number. The modes range from lanes and rows through random picks to lowest or highest HP, armor
 * and resist picks. A new mode needs the next free value, 32.
 */
namespace SAC.Shared.Enums
{
    public enum SkillTargetType
    {
        none = 0,
        allEnemies = 1,
        melee = 2,
        ranged = 3,
        closestRow = 4,
        currentTarget = 5,
        currentTargetMelee = 6,
        randomLaneAll = 7,
        self = 8,
        player = 9,
        friends = 10,
        selfAndFriends = 11,
        randomEnemy = 12,
        randomSelfAndFriend = 13,
        randomFriend = 14,
        randomChain = 15,
        strongestHPEnemy = 16,
        strongestHPSelfAndFriend = 17,
        weakestHPEnemy = 18,
        weakestHPSelfAndFriend = 19,
        lowestArmorEnemy = 20,
        lowestArmorSelfAndFriend = 21,
        lowestMagicResistEnemy = 22,
        lowestMagicResistSelfAndFriend = 23,
        conditionTarget = 24,
        AOEAttack = 25,
        farthestAway = 26,
        allUnits = 27,
        currentTargetLane = 28,
        allEnemiesInRange = 29,
        currentTargetRanged = 30,
        closestTarget = 31
    }
}
