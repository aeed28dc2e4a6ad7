/*
 * Buff kinds in three numeric runs: none to shatterArmor take 0 to 15, and the grouped buffs take
 * 16 to 29. phasingShield to physicalShield take 30 to 34, so declaration order differs from
 * numeric order.
 */
namespace SAC.Shared.Enums
{
    public enum SkillBuffType
    {
        // Olds
        none,
        regeneration,
        speed,
        bless,
        bleed,
        freeze,
        stun,
        bolsterShield,
        posion,
        root,
        taunt,
        silenced,
        crippled,
        focusMark,
        immune,
        shatterArmor,
        /// <summary>
        /// Pinned to 30 so that this run, 30 to 34, stays clear of the grouped buffs at 16 to 29.
        /// </summary>
        phasingShield = 30,
        attackSpeed,
        lifeSteal,
        magicShield,
        physicalShield,

        // new (grouped) buffs 
        attackPower = 16,
        health,
        armor,
        magicResist,
        magicalDamage,
        physicalDamage,
        evasionChance,
        healthRegeneration,
        criticalChance,
        critDamage,
        resilienceRating,
        penetration,
        thorns,
        /// <summary>
        /// lifeOnHit is 29; a grouped buff added after it would take 30 and share phasingShield's
        /// value.
        /// </summary>
        lifeOnHit
    }
}
