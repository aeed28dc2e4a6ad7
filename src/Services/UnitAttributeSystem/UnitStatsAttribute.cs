/*
 * Computes one unit attribute from named modifiers and an optional cap. Modifiers live in a
 * dictionary keyed by name. Adding under a name that is already present first removes the old
 * entry, so each name counts once. GetAttributeValueWithoutCap folds every modifier into one
 * number and then applies the buff terms, and GetAttributeValue caps that result. A registered
 * callback is told the new-over-old ratio of the uncapped value whenever a stored modifier is
 * added or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAC.Shared.Services.UnitAttributeSystem
{    
    /// <summary>
    /// NoCap leaves the value as computed, and HardCap clamps it to the cap value.
    /// HardCapWithRating maps it through an enemy-level curve; see GetAttributeValue.
    /// </summary>
    public enum AttributeCapType
    {
        NoCap,
        HardCap,
        HardCapWithRating            
    }

    /// <summary>
    /// BaseValue and AdditionalValue entries add to sums. BaseFactor entries add to a factor that
    /// starts at 1. AdditionalFactor entries multiply a factor that starts at 1, so 1 is neutral
    /// and 0 zeroes the result.
    /// </summary>
    public enum AttributeModifierType
    {
        BaseValue,
        BaseFactor,
        AdditionalValue,
        AdditionalFactor                      
    }
    
    /// <summary>
    /// Receives a new-over-old ratio, so 1.1 means the uncapped value rose by 10 percent.
    /// </summary>
    public delegate void ChangeValueActionPerCent(float factor);

    public class UnitStatsAttribute
    {
        /// <summary>
        /// Keyed by modifier name; entry order affects nothing but float rounding, since the sums
        /// and products commute.
        /// </summary>
        private Dictionary<string, AttributeModifier> m_attributeValues = new Dictionary<string, AttributeModifier>();

        private AttributeCapType m_attributeCap;
        /// <summary>
        /// For HardCap this is the upper bound; for HardCapWithRating it is the level the result
        /// approaches as the value grows. The default is 0.8.
        /// </summary>
        private float m_capValue;

        private ChangeValueActionPerCent m_changeValueActionPerCent;

        /// <summary>
        /// The Cp accessors store and return it as is; none of the value calculations read it.
        /// </summary>
        private float m_baseValueIgnoredForCombatPower;

        /// <summary>
        /// capValue only matters when a cap type other than NoCap is chosen.
        /// </summary>
        public UnitStatsAttribute (AttributeCapType attributeCap = AttributeCapType.NoCap, float capValue = 0.8f)
        {
            m_attributeCap = attributeCap;
            m_capValue = capValue;
        }

        /// <summary>
        /// The callback receives the ratio of the new uncapped value to the old one each time a
        /// modifier is added or removed.
        /// </summary>
        public void SetChangeValueAction (ChangeValueActionPerCent changeValue)
        {
            m_changeValueActionPerCent = changeValue;            
        }

        public void AddAttributeModifier (string name, AttributeModifier attribute)
        {
            // Clears any modifier under this name so that Dictionary.Add below cannot throw on a
            // duplicate key. That removal fires the callback itself, so replacing a modifier
            // reports two ratios.
            RemoveAttributeModifier (name);

            // The ratio is the uncapped value after the new modifier is stored over the value
            // before it.
            var oldValue = GetAttributeValueWithoutCap ();
            m_attributeValues.Add (name, attribute);

            // If oldValue is 0, as with no modifiers, the float division gives infinity or NaN,
            // and that is what the callback receives.
            if (m_changeValueActionPerCent != null)
                m_changeValueActionPerCent (GetAttributeValueWithoutCap () / oldValue);
        }

        public void RemoveAttributeModifier (string name)
        {
            AttributeModifier attribute;

            // An unknown name changes nothing and fires no callback.
            if (m_attributeValues.TryGetValue (name, out attribute))
            {
                // Reports the uncapped value without the modifier over the value with it, so an
                // add followed by a remove cancels out.
                var oldValue = GetAttributeValueWithoutCap ();
                m_attributeValues.Remove (name);

                if (m_changeValueActionPerCent != null)
                    m_changeValueActionPerCent (GetAttributeValueWithoutCap () / oldValue);
            }
        }

        /// <summary>
        /// additionalValue seeds the base sum, and buffFlat and buffPerCent act after all
        /// modifiers; the defaults 0 and 1 are neutral. Example: base values 10 and 5, base factor
        /// 0.2, additional value 3 and additional factor 1.5 give ((15 × 1.2) + 3) × 1.5 = 31.5.
        /// </summary>
        public float GetAttributeValueWithoutCap (float additionalValue = 0, float buffFlat = 0, float buffPerCent = 1)
        {
            var baseValue = additionalValue;
            var baseFactor = 1f;

            var addValue = 0f;
            var addFactor = 1f;

            foreach (var modifier in m_attributeValues)
            {
                // Each modifier falls into one bucket by its type. Base factors are summed onto 1
                // while additional factors multiply, so two 0.1 base factors give 1.2 but two 1.1
                // additional factors give 1.21.
                if (modifier.Value.ValueType == AttributeModifierType.BaseValue)
                    baseValue += modifier.Value.Value;
                else if (modifier.Value.ValueType == AttributeModifierType.BaseFactor)
                    baseFactor += modifier.Value.Value;
                else if (modifier.Value.ValueType == AttributeModifierType.AdditionalValue)
                    addValue += modifier.Value.Value;
                else if (modifier.Value.ValueType == AttributeModifierType.AdditionalFactor)
                    addFactor *= modifier.Value.Value;
            }

            // Calculate the new value with base and add modifier
            var newBaseValue = baseValue * baseFactor;
            // Additional values are scaled by addFactor but not by baseFactor.
            var newValue = (newBaseValue + addValue) * addFactor;

            //lets add the additional modifier of an active buff
            var newValueWithBuffValue = (newValue + buffFlat) * buffPerCent;
            return newValueWithBuffValue;
        }

        /// <summary>
        /// enemyLevel is read only by HardCapWithRating, where a negative level, such as the
        /// default -1, makes the result 0.
        /// </summary>
        public float GetAttributeValue (float additionalValue = 0, int enemyLevel = -1, float buffFlat = 0, float buffPerCent = 1)
        {
            var value = GetAttributeValueWithoutCap (additionalValue, buffFlat, buffPerCent);

            switch (m_attributeCap)
            {
                case AttributeCapType.HardCap:
                    // Sets only an upper bound; values below the cap, negatives included, pass
                    // through unchanged.
                    value = Math.Min(value, m_capValue);
                    break;
                case AttributeCapType.HardCapWithRating:
                    if (enemyLevel < 0)
                        return 0;

                    // Example: cap 0.8, value 100 and enemy level 1 give 0.8 × 100 / 200 = 0.4. At
                    // enemy level 0 any positive value gives the full cap, and a value of 0 gives
                    // 0/0, which is NaN.
                    value = m_capValue * (value / (value + enemyLevel * 100f));
                    break;
                default:
                    break;
            }

            return value;
        }

        public void SetCpIgnoredBaseValue (float value)
        {
            m_baseValueIgnoredForCombatPower = value;
        }

        public float GetCpIgnoredBaseValue ()
        {
            return m_baseValueIgnoredForCombatPower;
        }
    }
}
