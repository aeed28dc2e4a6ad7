/*
 * Builds a unit's combat stats from balancing data and its character setup, then scores them as a
 * single combat-power number. The constructor picks monster or player balancing for the unit,
 * reads the global enhancement factor and runs Initialize. Initialize first fills m_attributes
 * with string keys, each routing a value to one of the public UnitStatsAttribute fields with a
 * fixed modifier type. It then adds level-scaled base values and, for non-monsters only, modifiers
 * from equipment, passive skills, spirits and mastery ranks. Every modifier goes through those
 * same keys, so the dictionary must exist before any other step, and an unknown key is logged and
 * dropped. GetCombatPower sums the stats behind the keys flagged as combat-power relevant, each
 * weighted by its own balancing entry.
 */
using System.Collections.Generic;
using SAC.Shared.Models;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;

namespace SAC.Shared.Services.UnitAttributeSystem
{
    /// <summary>
    /// All modifiers from the character setup are added during construction. The public Add methods
    /// let callers layer further modifiers on later, through the same keys.
    /// </summary>
    public class UnitAttributeSystem
    {
        /// <summary>
        /// Set only from a main-hand item with a nonzero WeaponSkill database id, converted to that
        /// id's name id. Otherwise it keeps its empty initial value.
        /// </summary>
        public string m_WeaponSkillName = "";

        /// <summary>
        /// Each stat gets its cap type here: HardCapWithRating for Armor, MagicResist and
        /// ResilienceRating, HardCap for the four chance stats and Penetration, and NoCap for the
        /// rest. Several keys in m_attributes can feed the same stat, so its value combines Flat,
        /// PerCent, Additional, Boost and Spirit modifiers.
        /// </summary>
        public UnitStatsAttribute AttackPower = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute PhysicalDamage = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute MagicalDamage = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute Health = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute Armor = new UnitStatsAttribute(AttributeCapType.HardCapWithRating, 0.8f);
        public UnitStatsAttribute MagicResist = new UnitStatsAttribute(AttributeCapType.HardCapWithRating, 0.8f);
        public UnitStatsAttribute CriticalChance = new UnitStatsAttribute(AttributeCapType.HardCap, 0.8f);
        public UnitStatsAttribute CritDamage = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute EvasionChance = new UnitStatsAttribute(AttributeCapType.HardCap, 0.8f);
        public UnitStatsAttribute HealthRegeneration = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute ResilienceRating = new UnitStatsAttribute(AttributeCapType.HardCapWithRating, 0.5f);
        public UnitStatsAttribute Penetration = new UnitStatsAttribute(AttributeCapType.HardCap, 0.8f);
        public UnitStatsAttribute Thorns = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute ThornsChance = new UnitStatsAttribute(AttributeCapType.HardCap, 0.8f);
        public UnitStatsAttribute LifeOnHit = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute LifeOnHitChance = new UnitStatsAttribute(AttributeCapType.HardCap, 0.2f);

        /// <summary>
        /// Within m_attributes, each of these stats is reached only through the key of the same
        /// name, always as a BaseValue. Of these keys, only BoostRegenerationCH counts toward
        /// combat power.
        /// </summary>
        public UnitStatsAttribute BoostPotionHeal = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute BoostDamagevsBossCH = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute BoostDRfromBossCH = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute BoostUltimateDamageCH = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute BoostWeaponSkillCH = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute BoostRegenerationCH = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);


        /// <summary>
        /// Within m_attributes, each of these stats is reached only through the key of the same
        /// name. SpiritUltimate takes a BaseValue and the others take BaseFactor modifiers; only
        /// SpiritReducedCooldown counts toward combat power.
        /// </summary>
        public UnitStatsAttribute SpiritUltimate = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute SpiritSkillDamage = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute SpiritReducedCooldown = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute SpiritDRfromPlayers = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);
        public UnitStatsAttribute SpiritLifePerKill = new UnitStatsAttribute(AttributeCapType.NoCap, 0.8f);




        private CharacterSetupElement m_characterSetup;
        /// <summary>
        /// Maps each modifier key, such as "ArmorFlat", "ArmorPerCentAdditional" or
        /// "SpiritArmorRating", to its target stat and modifier type. It is filled once in
        /// InitializeAttributeDictionary, where Dictionary.Add would throw on a repeated key.
        /// </summary>
        private Dictionary<string, AttributeSetup> m_attributes = new Dictionary<string, AttributeSetup>();
        /// <summary>
        /// Routing entry for one key: which stat receives the value, how the stat applies it, and
        /// whether the key takes part in combat power.
        /// </summary>
        private class AttributeSetup
        {
            public UnitStatsAttribute m_Attribute;
            public AttributeModifierType m_ModifierType;
            /// <summary>
            /// When true, GetCombatPower looks up the key itself as the name of a
            /// CombatPowerBalancingData entry.
            /// </summary>
            public bool m_IsCombatPowerRelevant;

            public AttributeSetup(UnitStatsAttribute attribute, AttributeModifierType modifierType, bool isCombatPowerRelevant)
            {
                m_Attribute = attribute;
                m_ModifierType = modifierType;
                m_IsCombatPowerRelevant = isCombatPowerRelevant;
            }
        }
        private IUnitBalancingData m_unitBalancingData;
        /// <summary>
        /// Stays 0 when the global "EnhancementLevelFactor" entry is missing, which turns off
        /// enhancement scaling of equipment primary stats.
        /// </summary>
        private float m_enhancementLevelFactor;
        /// <summary>
        /// Key and stat pairs for every setup flagged as combat-power relevant. Built at the end of
        /// InitializeAttributeDictionary and read on each GetCombatPower call.
        /// </summary>
        private HashSet<KeyValuePair<string, UnitStatsAttribute>> m_combatPowerRelevantAttributes = new HashSet<KeyValuePair<string, UnitStatsAttribute>>();

        private SacBalancingDataService m_balancingProvider;
        private ILogger m_logger;

        /// <summary>
        /// Needs a non-null characterSetup, since its fields are read before any check. For player
        /// units, its inventory lists are also searched during Initialize.
        /// </summary>
        public UnitAttributeSystem(CharacterSetupElement characterSetup, SacBalancingDataService balancingProvider, ILogger logger)
        {
            m_characterSetup = characterSetup;
            m_balancingProvider = balancingProvider;
            m_logger = logger;
            // The unit's name selects the balancing entry, and m_IsMonster decides whether it is
            // read as monster or player data.
            if (characterSetup.m_IsMonster)
                m_unitBalancingData = m_balancingProvider.GetBalancingData<MonsterUnitBalancingData>(m_characterSetup.m_UnitName);
            else
                m_unitBalancingData = m_balancingProvider.GetBalancingData<PlayerUnitBalancingData>(m_characterSetup.m_UnitName);
            // Returning here skips Initialize, so m_attributes stays empty and no stat gets a
            // modifier. Every later AddAttributeModifier then logs and drops its value, and
            // GetCombatPower returns 0.
            if(m_unitBalancingData == null)
            {
                m_logger.Error(this.GetType() + ": Couldn't find unit balancing data for unit: " + m_characterSetup.m_UnitName);
                return;
            }

            var enhancementLevelFactorBalancingData = m_balancingProvider.GetBalancingData<GlobalBalancingData>("EnhancementLevelFactor");
            if (enhancementLevelFactorBalancingData != null)
                m_enhancementLevelFactor = enhancementLevelFactorBalancingData.NumberValue;
            Initialize();
        }

        private void Initialize()
        {
            // Must run first, because every later step resolves its modifiers through these keys.
            InitializeAttributeDictionary();
            InitializeBaseAttributes();
            // Units flagged as monsters get only base stats. Equipment, passives, spirits and
            // masteries are read only for other units.
            if (!m_characterSetup.m_IsMonster)
            {
                InitializeEquipmentAttributes();
                InitializePassiveAttributes();
                InitializeSpiritAttributes();
                InitializeMasteryBoni();
            }
        }

        private void InitializeAttributeDictionary()
        {
            // Flat keys add a BaseValue and PerCent keys add a BaseFactor to the same stat. Only
            // Flat keys count toward combat power, except HealthRegenerationFlat, ThornsChanceFlat
            // and LifeOnHitChanceFlat.
            m_attributes.Add("AttackPowerFlat", new AttributeSetup(AttackPower, AttributeModifierType.BaseValue, true));
            m_attributes.Add("AttackPowerPerCent", new AttributeSetup(AttackPower, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("PhysicalDamageFlat", new AttributeSetup(PhysicalDamage, AttributeModifierType.BaseValue, true));
            m_attributes.Add("PhysicalDamagePerCent", new AttributeSetup(PhysicalDamage, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("MagicalDamageFlat", new AttributeSetup(MagicalDamage, AttributeModifierType.BaseValue, true));
            m_attributes.Add("MagicalDamagePerCent", new AttributeSetup(MagicalDamage, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("HealthFlat", new AttributeSetup(Health, AttributeModifierType.BaseValue, true));
            m_attributes.Add("HealthPerCent", new AttributeSetup(Health, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("ArmorFlat", new AttributeSetup(Armor, AttributeModifierType.BaseValue, true));
            m_attributes.Add("ArmorPerCent", new AttributeSetup(Armor, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("MagicResistFlat", new AttributeSetup(MagicResist, AttributeModifierType.BaseValue, true));
            m_attributes.Add("MagicResistPerCent", new AttributeSetup(MagicResist, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("CriticalChanceFlat", new AttributeSetup(CriticalChance, AttributeModifierType.BaseValue, true));
            m_attributes.Add("CriticalChancePerCent", new AttributeSetup(CriticalChance, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("CritDamageFlat", new AttributeSetup(CritDamage, AttributeModifierType.BaseValue, true));
            m_attributes.Add("CritDamagePerCent", new AttributeSetup(CritDamage, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("EvasionChanceFlat", new AttributeSetup(EvasionChance, AttributeModifierType.BaseValue, true));
            m_attributes.Add("EvasionChancePerCent", new AttributeSetup(EvasionChance, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("HealthRegenerationFlat", new AttributeSetup(HealthRegeneration, AttributeModifierType.BaseValue, false));
            m_attributes.Add("HealthRegenerationPerCent", new AttributeSetup(HealthRegeneration, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("ResilienceRatingFlat", new AttributeSetup(ResilienceRating, AttributeModifierType.BaseValue, true));
            m_attributes.Add("ResilienceRatingPerCent", new AttributeSetup(ResilienceRating, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("PenetrationFlat", new AttributeSetup(Penetration, AttributeModifierType.BaseValue, true));
            m_attributes.Add("PenetrationPerCent", new AttributeSetup(Penetration, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("ThornsFlat", new AttributeSetup(Thorns, AttributeModifierType.BaseValue, true));
            m_attributes.Add("ThornsPerCent", new AttributeSetup(Thorns, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("ThornsChanceFlat", new AttributeSetup(ThornsChance, AttributeModifierType.BaseValue, false));
            m_attributes.Add("ThornsChancePerCent", new AttributeSetup(ThornsChance, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("LifeOnHitFlat", new AttributeSetup(LifeOnHit, AttributeModifierType.BaseValue, true));
            m_attributes.Add("LifeOnHitPerCent", new AttributeSetup(LifeOnHit, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("LifeOnHitChanceFlat", new AttributeSetup(LifeOnHitChance, AttributeModifierType.BaseValue, false));
            m_attributes.Add("LifeOnHitChancePerCent", new AttributeSetup(LifeOnHitChance, AttributeModifierType.BaseFactor, false));
            // The Additional variants use AdditionalValue and AdditionalFactor, and none counts
            // toward combat power. AddAdditionalAttributeModifierSet produces these names by
            // suffixing plain keys.
            m_attributes.Add("AttackPowerFlatAdditional", new AttributeSetup(AttackPower, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("AttackPowerPerCentAdditional", new AttributeSetup(AttackPower, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("PhysicalDamageFlatAdditional", new AttributeSetup(PhysicalDamage, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("PhysicalDamagePerCentAdditional", new AttributeSetup(PhysicalDamage, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("MagicalDamageFlatAdditional", new AttributeSetup(MagicalDamage, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("MagicalDamagePerCentAdditional", new AttributeSetup(MagicalDamage, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("HealthFlatAdditional", new AttributeSetup(Health, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("HealthPerCentAdditional", new AttributeSetup(Health, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("ArmorFlatAdditional", new AttributeSetup(Armor, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("ArmorPerCentAdditional", new AttributeSetup(Armor, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("MagicResistFlatAdditional", new AttributeSetup(MagicResist, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("MagicResistPerCentAdditional", new AttributeSetup(MagicResist, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("CriticalChanceFlatAdditional", new AttributeSetup(CriticalChance, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("CriticalChancePerCentAdditional", new AttributeSetup(CriticalChance, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("CritDamageFlatAdditional", new AttributeSetup(CritDamage, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("CritDamagePerCentAdditional", new AttributeSetup(CritDamage, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("EvasionChanceFlatAdditional", new AttributeSetup(EvasionChance, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("EvasionChancePerCentAdditional", new AttributeSetup(EvasionChance, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("HealthRegenerationFlatAdditional", new AttributeSetup(HealthRegeneration, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("HealthRegenerationPerCentAdditional", new AttributeSetup(HealthRegeneration, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("ResilienceRatingFlatAdditional", new AttributeSetup(ResilienceRating, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("ResilienceRatingPerCentAdditional", new AttributeSetup(ResilienceRating, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("PenetrationFlatAdditional", new AttributeSetup(Penetration, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("PenetrationPerCentAdditional", new AttributeSetup(Penetration, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("ThornsFlatAdditional", new AttributeSetup(Thorns, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("ThornsPerCentAdditional", new AttributeSetup(Thorns, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("ThornsChanceFlatAdditional", new AttributeSetup(ThornsChance, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("ThornsChancePerCentAdditional", new AttributeSetup(ThornsChance, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("LifeOnHitFlatAdditional", new AttributeSetup(LifeOnHit, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("LifeOnHitPerCentAdditional", new AttributeSetup(LifeOnHit, AttributeModifierType.AdditionalFactor, false));
            m_attributes.Add("LifeOnHitChanceFlatAdditional", new AttributeSetup(LifeOnHitChance, AttributeModifierType.AdditionalValue, false));
            m_attributes.Add("LifeOnHitChancePerCentAdditional", new AttributeSetup(LifeOnHitChance, AttributeModifierType.AdditionalFactor, false));
            
            // Most Boost keys add a BaseValue to one of the core stats, so they raise the same
            // value that Flat keys do. They do not themselves count toward combat power.
            m_attributes.Add("BoostHealth", new AttributeSetup(Health, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostArmor", new AttributeSetup(Armor, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostMagicResist", new AttributeSetup(MagicResist, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostPotionHeal", new AttributeSetup(BoostPotionHeal, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostMagicDamage", new AttributeSetup(MagicalDamage, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostPhysicalDamage", new AttributeSetup(PhysicalDamage, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostResilience", new AttributeSetup(ResilienceRating, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostHealPerWave", new AttributeSetup(HealthRegeneration, AttributeModifierType.BaseValue, false));

            // The CH keys add BaseValues: the first three go to core stats and the rest to their
            // own same-named stats. BoostRegenerationCH is the one key here that counts toward
            // combat power.
            m_attributes.Add("BoostPhysicalDamageCH", new AttributeSetup(PhysicalDamage, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostMagicalDamageCH", new AttributeSetup(MagicalDamage, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostHealthCH", new AttributeSetup(Health, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostDamagevsBossCH", new AttributeSetup(BoostDamagevsBossCH, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostDRfromBossCH", new AttributeSetup(BoostDRfromBossCH, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostUltimateDamageCH", new AttributeSetup(BoostUltimateDamageCH, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostWeaponSkillCH", new AttributeSetup(BoostWeaponSkillCH, AttributeModifierType.BaseValue, false));
            m_attributes.Add("BoostRegenerationCH", new AttributeSetup(BoostRegenerationCH, AttributeModifierType.BaseValue, true));

            // Spirit keys target core stats as BaseFactor or BaseValue, or target their own Spirit
            // stats. InitializeSpiritAttributes finds them by the NameId of the spirit's
            // passive-skill balancing.
            m_attributes.Add("SpiritResilience", new AttributeSetup(ResilienceRating, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritUltimate", new AttributeSetup(SpiritUltimate, AttributeModifierType.BaseValue, false));
            m_attributes.Add("SpiritMagicResist", new AttributeSetup(MagicResist, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritSkillDamage", new AttributeSetup(SpiritSkillDamage, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritCritChance", new AttributeSetup(CriticalChance, AttributeModifierType.BaseValue, false));
            m_attributes.Add("SpiritReducedCooldown", new AttributeSetup(SpiritReducedCooldown, AttributeModifierType.BaseFactor, true));
            m_attributes.Add("SpiritArmorRating", new AttributeSetup(Armor, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritDRfromPlayers", new AttributeSetup(SpiritDRfromPlayers, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritEvade", new AttributeSetup(EvasionChance, AttributeModifierType.BaseValue, false));
            m_attributes.Add("SpiritLifePerKill", new AttributeSetup(SpiritLifePerKill, AttributeModifierType.BaseFactor, false));
            m_attributes.Add("SpiritPenetration", new AttributeSetup(Penetration, AttributeModifierType.BaseValue, false));
            m_attributes.Add("SpiritThorns", new AttributeSetup(Thorns, AttributeModifierType.BaseValue, false));

            // Collects the flagged keys, 15 in all. A stat such as Health appears once per
            // relevant key, which here is only "HealthFlat", yet its whole combined value is
            // scored.
            foreach(var attributeSetup in m_attributes)
            {
                if (attributeSetup.Value.m_IsCombatPowerRelevant)
                    m_combatPowerRelevantAttributes.Add(new KeyValuePair<string, UnitStatsAttribute>(attributeSetup.Key, attributeSetup.Value.m_Attribute));
            }
        }

        private void InitializeBaseAttributes()
        {
            // Level 1 and below give 0, so a stat equals its start value. For example, level 5
            // with AttackPowerStart 100 and AttackPowerLevelUp 0.1 gives 100 + 100 * 4 * 0.1 =
            // 140.
            var effectiveLevel = System.Math.Max(m_characterSetup.m_UnitLevel - 1, 0);
            var attackPowerBase =  m_unitBalancingData.AttackPowerStart + m_unitBalancingData.AttackPowerStart * effectiveLevel * m_unitBalancingData.AttackPowerLevelUp;
            AttackPower.AddAttributeModifier("BaseFlat", new AttributeModifier(attackPowerBase, AttributeModifierType.BaseValue));

            // The start percentages are stored as BaseValue modifiers, so physical and magical
            // damage begin at the configured start and do not scale with level.
            PhysicalDamage.AddAttributeModifier("BasePercent", new AttributeModifier(m_unitBalancingData.PhysicalDamagePerCentStart, AttributeModifierType.BaseValue));

            MagicalDamage.AddAttributeModifier("BasePercent", new AttributeModifier(m_unitBalancingData.MagicalDamagePerCentStart, AttributeModifierType.BaseValue));

            var armorValue = m_unitBalancingData.ArmorStart + m_unitBalancingData.ArmorStart * effectiveLevel * m_unitBalancingData.ArmorLevelUp;
            Armor.AddAttributeModifier("BaseFlat", new AttributeModifier(armorValue, AttributeModifierType.BaseValue));

            var magicResistValue = m_unitBalancingData.MagicResistStart + m_unitBalancingData.MagicResistStart * effectiveLevel * m_unitBalancingData.MagicResistLevelUp;
            MagicResist.AddAttributeModifier("BaseFlat", new AttributeModifier(magicResistValue, AttributeModifierType.BaseValue));

            // Critical chance, crit damage and evasion take their start values unscaled by level.
            CriticalChance.AddAttributeModifier("BaseFlat", new AttributeModifier(m_unitBalancingData.CriticalChanceStart, AttributeModifierType.BaseValue));

            CritDamage.AddAttributeModifier("BaseFlat", new AttributeModifier(m_unitBalancingData.CritDamageStart, AttributeModifierType.BaseValue));
            // Marking the start crit damage as ignored makes GetCombatPower subtract it, so only
            // crit damage above the unit's start earns combat power.
            CritDamage.SetCpIgnoredBaseValue(m_unitBalancingData.CritDamageStart);

            var healthBase = m_unitBalancingData.HealthStart + m_unitBalancingData.HealthStart * effectiveLevel * m_unitBalancingData.HealthLevelUp;
            Health.AddAttributeModifier("BaseFlat", new AttributeModifier(healthBase, AttributeModifierType.BaseValue));

            EvasionChance.AddAttributeModifier("BaseFlat", new AttributeModifier(m_unitBalancingData.EvasionChanceStart, AttributeModifierType.BaseValue));

            // These start values exist only on PlayerUnitBalancingData. For other data,
            // regeneration, resilience, penetration, thorns and life-on-hit stats get no base
            // modifier here.
            if(m_unitBalancingData is PlayerUnitBalancingData)
            {
                var playerUnitBalancingData = m_unitBalancingData as PlayerUnitBalancingData;
                HealthRegeneration.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.HealthRegenerationStart, AttributeModifierType.BaseValue));
                ResilienceRating.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.ResilienceRatingStart, AttributeModifierType.BaseValue));
                Penetration.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.PenetrationStart, AttributeModifierType.BaseValue));
                Thorns.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.ThornsStart, AttributeModifierType.BaseValue));
                ThornsChance.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.ThornsChanceStart, AttributeModifierType.BaseValue));
                LifeOnHit.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.LifeOnHitStart, AttributeModifierType.BaseValue));
                LifeOnHitChance.AddAttributeModifier("BaseFlat", new AttributeModifier(playerUnitBalancingData.LifeOnHitChanceStart, AttributeModifierType.BaseValue));
            }
        }

        /// <summary>
        /// Walks the equipment subtypes, MainHand through Earring, as slots.
        /// </summary>
        private void InitializeEquipmentAttributes()
        {
            // Every integer from MainHand to Earring, inclusive, is cast to a subtype and treated
            // as one slot.
            for(int i = (int)InventorySubType.MainHand; i <= (int)InventorySubType.Earring; i++)
            {
                var equipmentSubType = (InventorySubType)i;
                var equipmentIdent = string.Empty;
                string nameId;
                var equipmentEnhancementLevel = 0;

                // A null equipped-items map counts as an empty slot for every subtype.
                if (m_characterSetup.m_EquippedItems == null || !m_characterSetup.m_EquippedItems.TryGetValue(equipmentSubType, out equipmentIdent))
                {
                    // An empty main hand falls back to the unit's default weapon entry. Any other
                    // empty slot contributes nothing.
                    if (equipmentSubType == InventorySubType.MainHand)
                        nameId = "Default_Weapon_" + m_characterSetup.m_UnitName;
                    else
                        continue;
                }
                else
                {
                    // The equipped map holds an inventory id, so the item's name id and
                    // enhancement level come from the matching entry in the full inventory.
                    var equippedItem = m_characterSetup.m_FullInventory.Find(inventoryData => inventoryData.Id == equipmentIdent);
                    if(equippedItem == null)
                    {
                        m_logger.Error(GetType(), "Equipped item '" + equipmentIdent + "' couldn't be found in inventory!");
                        continue;
                    }
                    nameId = DatabaseToNameId(equippedItem.Name);
                    equipmentEnhancementLevel = equippedItem.Value;
                    // Only the main hand sets the weapon skill name, and a WeaponSkill of 0 leaves
                    // it unchanged.
                    if (equipmentSubType == InventorySubType.MainHand && equippedItem.WeaponSkill != 0)
                        m_WeaponSkillName = m_balancingProvider.DatabaseIdToNameId(equippedItem.WeaponSkill);
                }

                EquipmentBalancingData equipmentBalancingData;
                if (!m_balancingProvider.TryGetBalancingData<EquipmentBalancingData>(nameId, out equipmentBalancingData))
                {
                    // A default weapon without balancing is skipped silently. Any other missing
                    // item balancing is logged before the slot is skipped.
                    if(!nameId.Contains("Default_Weapon_"))
                        m_logger.Error(GetType(), "Couldn't find balancing for item: '" + nameId + "'!");
                    continue;
                }

                if (equipmentBalancingData.PrimaryStats != null)
                {
                    // Copying the primary stats keeps the scaling below from rewriting the shared
                    // balancing dictionary.
                    Dictionary<string, float> equipmentPrimaryStates = new Dictionary<string, float>(equipmentBalancingData.PrimaryStats);
                    // Scaling needs both a positive global factor and an enhancement level above
                    // 0. Otherwise primary stats are used as configured.
                    if(m_enhancementLevelFactor > 0 && equipmentEnhancementLevel > 0)
                    {
                        // Iterating a snapshot of the keys lets values be rewritten while looping.
                        // Each stat becomes value * (1 + level * factor); for example, 50 at level
                        // 3 with factor 0.1 gives 50 + 50 * 3 * 0.1 = 65.
                        foreach (var key in new List<string>(equipmentPrimaryStates.Keys))
                            equipmentPrimaryStates[key] += equipmentPrimaryStates[key] * equipmentEnhancementLevel * m_enhancementLevelFactor;
                    }
                    // The slot name is appended to each key to form the modifier name, for example
                    // "ArmorFlatEarring_primary". Each slot's modifiers therefore get distinct
                    // names.
                    AddAttributeModifierSet(equipmentPrimaryStates, equipmentSubType + "_primary");
                }

                if (equipmentBalancingData.AdditionalStats != null)
                {
                    // Additional stats are neither enhancement-scaled nor renamed with
                    // "Additional". Their keys must already match m_attributes entries, or they
                    // are logged and dropped.
                    AddAttributeModifierSet(equipmentBalancingData.AdditionalStats, equipmentSubType + "_additional");
                }
            }
        }

        private void InitializePassiveAttributes()
        {
            // Every inventory entry of the Passive subtype is considered, and its Value is read as
            // the rank.
            var equippedPassiveSkills = m_characterSetup.m_FullInventory.FindAll(inventoryData => inventoryData.Subtype == (int)InventorySubType.Passive);
            foreach(var equippedPassiveSkill in equippedPassiveSkills)
            {
                // Ranks below 1 contribute nothing.
                if (equippedPassiveSkill.Value < 1)
                    continue;

                var nameId = DatabaseToNameId(equippedPassiveSkill.Name);
                if (string.IsNullOrEmpty(nameId))
                {
                    m_logger.Error(GetType(), "Couldn't find passive skill name in balancing for passive skill id: " + equippedPassiveSkill.Name);
                    continue;
                }
                AttributeSetup attributeSetup;
                // The passive's name id must itself be an m_attributes key. That key decides the
                // target stat and modifier type.
                if (!m_attributes.TryGetValue(nameId, out attributeSetup))
                {
                    m_logger.Error(GetType(), "Passive skill attribute not implemented: " + nameId);
                    continue;
                }
                var passiveSkillBalancingData = m_balancingProvider.GetBalancingData<PassiveSkillBalancingData>(nameId);
                if (passiveSkillBalancingData == null)
                {
                    m_logger.Error(GetType(), "Couldn't find passive skill balancing data for passive skill: " + nameId);
                    continue;
                }
                // Rank 1 gives StartValue, and each further rank adds RankUp. For example,
                // StartValue 5 and RankUp 2 at rank 3 gives 5 + 2 * 2 = 9.
                var modifier = passiveSkillBalancingData.StartValue + (equippedPassiveSkill.Value - 1) * passiveSkillBalancingData.RankUp;
                // The modifier is named by the bare name id, without any suffix.
                attributeSetup.m_Attribute.AddAttributeModifier(nameId, new AttributeModifier(modifier, attributeSetup.m_ModifierType));
            }
        }

        private void InitializeSpiritAttributes()
        {
            // With no equipped-spirits map, spirits add nothing.
            if (m_characterSetup == null || m_characterSetup.m_EquippedSpirits == null) return;
            // Each value is an inventory id; the key of the map is not used.
            foreach (var spiritIdent in m_characterSetup.m_EquippedSpirits.Values)
            {
                if (string.IsNullOrEmpty(spiritIdent))
                {
                    m_logger.Error(GetType(), "Invalid equipped spirit ident: " + spiritIdent);
                    continue;
                }
                var spirit = m_characterSetup.m_FullInventory.Find(inventoryData => inventoryData.Id == spiritIdent);
                if(spirit == null)
                {
                    m_logger.Error(GetType(), "Couldn't find spirit inventory data in inventory for spirit ident: " + spiritIdent);
                    continue;
                }
                var nameId = DatabaseToNameId(spirit.Name);
                if (string.IsNullOrEmpty(nameId))
                {
                    m_logger.Error(GetType(), "Couldn't find spirit name in balancing for spirit database id: " + spirit.Name);
                    continue;
                }
                // Spirit values come from passive-skill balancing stored under the spirit's name
                // id.
                var passiveSkillBalancingData = m_balancingProvider.GetBalancingData<PassiveSkillBalancingData>(nameId);
                if (passiveSkillBalancingData == null)
                {
                    m_logger.Error(GetType(), "Couldn't find passive skill balancing data for spirit name: " + nameId);
                    continue;
                }
                AttributeSetup attributeSetup;
                // The stat is chosen by the balancing entry's own NameId. The modifier below is
                // still named by the inventory-derived nameId.
                if (!m_attributes.TryGetValue(passiveSkillBalancingData.NameId, out attributeSetup))
                {
                    m_logger.Error(GetType(), "Spirit attribute not implemented: " + nameId);
                    continue;
                }
                // Ranks of 1 or below, including 0, give StartValue alone. Unlike passive skills,
                // a spirit is never skipped for its rank.
                var modifier = passiveSkillBalancingData.StartValue;
                if (spirit.Value > 1)
                    modifier += (spirit.Value - 1) * passiveSkillBalancingData.RankUp;
                attributeSetup.m_Attribute.AddAttributeModifier(nameId, new AttributeModifier(modifier, attributeSetup.m_ModifierType));
            }
        }

        private void InitializeMasteryBoni()
        {
            // Ranks of all Skill-type inventory entries are pooled into one total.
            List<InventoryData> weaponMasteries = m_characterSetup.m_FullInventory.FindAll(inventoryData => inventoryData.Type == (int)InventoryType.Skill);
            if (weaponMasteries.Count > 0)
            {
                int weaponMasteryRanks = 0;
                foreach(var weaponMastery in weaponMasteries)
                {
                    weaponMasteryRanks += weaponMastery.Value;
                }
                // The pooled bonus goes to the "AttackPowerPerCent" key, as a BaseFactor modifier
                // named "AttackPowerPerCentMastery".
                if(weaponMasteryRanks > 0)
                    AddAttributeModifier("AttackPowerPerCent", GetMasteryBonus(weaponMasteryRanks, InventoryType.Skill), "Mastery");
            }
            // Spirit-type ranks are pooled the same way, and their bonus goes to
            // "CritDamagePerCent" as "CritDamagePerCentMastery".
            List<InventoryData> spiritMasteries = m_characterSetup.m_FullInventory.FindAll(inventoryData => inventoryData.Type == (int)InventoryType.Spirit);
            if (spiritMasteries.Count > 0)
            {
                int spiritMasteryRanks = 0;
                foreach (var spiritMastery in spiritMasteries)
                {
                    spiritMasteryRanks += spiritMastery.Value;
                }
                if(spiritMasteryRanks > 0)
                    AddAttributeModifier("CritDamagePerCent", GetMasteryBonus(spiritMasteryRanks, InventoryType.Spirit), "Mastery");
            }
        }

        /// <summary>
        /// Walks numbered rank entries such as "Skill_1", "Skill_2" and so on, spending the pooled
        /// ranks on each in turn and summing the bonuses of the tiers it can afford.
        /// </summary>
        private float GetMasteryBonus(int alloverRanks, InventoryType masteryType)
        {
            // The enum's name forms the prefix, so Skill gives "Skill_" and Spirit gives
            // "Spirit_".
            var masteryName = masteryType.ToString() + "_";
            var masteryRank = 1;
            var masteryBonus = 0f;
            // The loop ends at the first tier that is missing from balancing or that costs more
            // ranks than remain.
            while (true)
            {
                var rankIdent = masteryName + masteryRank;
                SkillRankBalancingData skillRankBalancingData;
                if(!m_balancingProvider.TryGetBalancingData(rankIdent, out skillRankBalancingData))
                    break;
                // For example, with 5 ranks, tier costs of 2, 2 and 3, and bonuses of 0.1 each:
                // tier 1 leaves 3 and tier 2 leaves 1. Tier 3 stops the loop, so the result is
                // 0.2.
                if (alloverRanks < skillRankBalancingData.NeededSkillRanks)
                    break;
                // Ranks are spent cumulatively, so a later tier needs its own cost on top of all
                // earlier ones.
                alloverRanks = alloverRanks - skillRankBalancingData.NeededSkillRanks;
                float[] rankModifierValues = new float[skillRankBalancingData.AttributModifier.Count];
                // Only the first value, in the dictionary's enumeration order, counts as the
                // tier's bonus. A tier with no values still spends its ranks but adds 0.
                skillRankBalancingData.AttributModifier.Values.CopyTo(rankModifierValues, 0);
                float rankBonus = 0;
                if (rankModifierValues.Length > 0)
                    rankBonus = rankModifierValues[0];
                masteryBonus += rankBonus;
                masteryRank++;
            }
            return masteryBonus;
        }
        
        /// <summary>
        /// Converts an inventory item's database id into the name id that balancing entries are
        /// keyed by.
        /// </summary>
        private string DatabaseToNameId(int databaseId)
        {
            return m_balancingProvider.DatabaseIdToNameId(databaseId);
        }

        /// <summary>
        /// A null set is ignored. Each entry is routed by its key, and nameAddon is appended to
        /// form the modifier name.
        /// </summary>
        public void AddAttributeModifierSet(Dictionary<string, float> modifier, string nameAddon = "")
        {
            if (modifier == null)
                return;
            foreach (var modifierInfo in modifier)
                AddAttributeModifier(modifierInfo.Key, modifierInfo.Value, nameAddon);
        }

        /// <summary>
        /// Appends "Additional" to every key, so "HealthFlat" becomes "HealthFlatAdditional" and
        /// lands as an AdditionalValue. Keys that have no Additional variant, such as
        /// "BoostHealth", are logged and dropped.
        /// </summary>
        public void AddAdditionalAttributeModifierSet(Dictionary<string, float> modifier, string nameAddon = "")
        {
            var renamedModifier = new Dictionary<string, float>();
            foreach (var modifierInfo in modifier)
                renamedModifier.Add(modifierInfo.Key + "Additional", modifierInfo.Value);
            AddAttributeModifierSet(renamedModifier, nameAddon);
        }

        /// <summary>
        /// The key alone decides the target stat and how the value applies. For example, 0.1 under
        /// "HealthFlat" is a BaseValue, while under "HealthPerCent" it is a BaseFactor.
        /// </summary>
        public void AddAttributeModifier(string attributeName, float modifier, string nameAddon = "")
        {
            AttributeSetup attributeSetup;
            if (!m_attributes.TryGetValue(attributeName, out attributeSetup))
            {
                m_logger.Error(GetType(), "Attribute '" + attributeName + "' is not set up! Can't add modifier!");
                return;
            }
            // The modifier is named by the key plus nameAddon, so the same key added with
            // different addons gives separately named modifiers.
            attributeSetup.m_Attribute.AddAttributeModifier(attributeName + nameAddon, new AttributeModifier(modifier, attributeSetup.m_ModifierType));
        }

        /// <summary>
        /// Recomputed on every call from the stats' current values, looking up balancing for each
        /// relevant key each time.
        /// </summary>
        public int GetCombatPower()
        {
            float combatPower = 0;
            foreach(var cpRelevantAttributeInfo in m_combatPowerRelevantAttributes)
            {
                var cpBalancingData = m_balancingProvider.GetBalancingData<CombatPowerBalancingData>(cpRelevantAttributeInfo.Key);
                // A relevant key without combat-power balancing is logged and adds nothing.
                if (cpBalancingData == null)
                {
                    m_logger.Error(GetType(), "Couldn't find combat power balancing data for name id: " + cpRelevantAttributeInfo.Key);
                    continue;
                }
                // Caps are bypassed, and any ignored base value, as set for crit damage, is
                // subtracted. For example, 1200 health with nothing ignored and a PointValue of
                // 0.5 adds 600.
                var cpRelevantAttributeValue = cpRelevantAttributeInfo.Value.GetAttributeValueWithoutCap();
                cpRelevantAttributeValue -= cpRelevantAttributeInfo.Value.GetCpIgnoredBaseValue();
                var cpRelevantAttributeValueCombatPower = cpRelevantAttributeValue * cpBalancingData.PointValue;
                combatPower += cpRelevantAttributeValueCombatPower;
            }
            // The float sum is truncated toward zero, so 123.9 gives 123.
            return (int)combatPower;
        }
    }
}
