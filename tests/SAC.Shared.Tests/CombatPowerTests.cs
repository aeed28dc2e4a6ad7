/*
 * Checks combat power and the attribute values it rests on. KnightGame sets up a unit with growth
 * per level, a default weapon, a sword and a point value per stat. The combat power tests expect
 * exact totals, traced through level growth, enhancement, passives, spirits and mastery. The other
 * tests check how UnitStatsAttribute combines modifiers, applies caps and reports change ratios to
 * a listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services.UnitAttributeSystem;
using Xunit;

namespace SAC.Shared.Tests
{
    public class CombatPowerTests
    {
        private static Game KnightGame()
        {
            // Attack grows by half its start per level and health by a quarter, so level 3 gives
            // 20 and 150; each attack point is worth 2 combat power and each health point 0.5.
            return new Game()
                .With(new PlayerUnitBalancingData { NameId = "Knight", AttackPowerStart = 10, AttackPowerLevelUp = 0.5f, HealthStart = 100, HealthLevelUp = 0.25f, CritDamageStart = 1.5f })
                .With(new EquipmentBalancingData { NameId = "Default_Weapon_Knight", PrimaryStats = new Dictionary<string, float> { { "AttackPowerFlat", 5 } } },
                      new EquipmentBalancingData { NameId = "Sword", PrimaryStats = new Dictionary<string, float> { { "AttackPowerFlat", 10 } }, AdditionalStats = new Dictionary<string, float> { { "HealthFlat", 30 } } })
                .With(new CombatPowerBalancingData { NameId = "AttackPowerFlat", PointValue = 2 }, new CombatPowerBalancingData { NameId = "HealthFlat", PointValue = 0.5f },
                      new CombatPowerBalancingData { NameId = "ThornsFlat", PointValue = 1 }, new CombatPowerBalancingData { NameId = "CritDamageFlat", PointValue = 100 });
        }

        [Fact]
        public void CombatPowerSumsBaseStatsEquipmentPassivesSpiritsAndMastery()
        {
            // Enhancement factor 0.25 with the sword at enhancement 2 gives 10 * 1.5 = 15 attack.
            // The rank 3 passive gives 0.25 + 2 * 0.125 = 0.5 more health, and the rank 2 spirit
            // gives 5 + 1 = 6 thorns. The rank 3 passive reaches Skill_1's 3 needed ranks for 50%
            // more attack, while the rank 2 spirit falls short of Spirit_1's 5.
            var game = KnightGame()
                .With(new GlobalBalancingData { NameId = "EnhancementLevelFactor", NumberValue = 0.25f })
                .With(new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 }, new NamesBalancingData { NameId = "HealthPerCent", DatabaseId = 2001 }, new NamesBalancingData { NameId = "SpiritThorns", DatabaseId = 3001 })
                .With(new PassiveSkillBalancingData { NameId = "HealthPerCent", StartValue = 0.25f, RankUp = 0.125f }, new PassiveSkillBalancingData { NameId = "SpiritThorns", StartValue = 5, RankUp = 1 })
                .With(new SkillRankBalancingData { NameId = "Skill_1", NeededSkillRanks = 3, AttributModifier = new Dictionary<string, float> { { "AttackPowerPerCent", 0.5f } } },
                      new SkillRankBalancingData { NameId = "Spirit_1", NeededSkillRanks = 5, AttributModifier = new Dictionary<string, float> { { "CritDamagePerCent", 1 } } });
            var inventory = new List<InventoryData>
            {
                new InventoryData { Id = "sword", Name = 1001, Type = (int)InventoryType.Hands, Subtype = (int)InventorySubType.MainHand, Value = 2 },
                new InventoryData { Id = "passive", Name = 2001, Type = (int)InventoryType.Skill, Subtype = (int)InventorySubType.Passive, Value = 3 },
                new InventoryData { Id = "spirit", Name = 3001, Type = (int)InventoryType.Spirit, Subtype = (int)InventorySubType.Spirit, Value = 2 }
            };
            // The sword and spirit are equipped by their inventory Ids; the passive counts from
            // the inventory alone.
            var character = new CharacterData
            {
                CharacterId = "Knight", Level = 3,
                EquippedItems = new Dictionary<InventorySubType, string> { { InventorySubType.MainHand, "sword" } },
                EquippedSpirits = new Dictionary<SpiritSlot, string> { { SpiritSlot.PowerSpirit, "spirit" } }
            };

            // Attack power (20 base + 15 enhanced sword) * 1.5 mastery * 2, health (150 + 30) * 1.5 passive * 0.5, thorns 6.
            Assert.Equal(105 + 135 + 6, game.Inventory.GetCombatPower(character, inventory));
        }

        [Fact]
        public void UnitWithoutEquippedItemsFightsWithItsDefaultWeapon()
        {
            // With nothing equipped, the default weapon's 5 attack is counted, and level 1 adds no
            // growth.
            var character = new CharacterData { CharacterId = "Knight", Level = 1 };

            // Attack power (10 + 5 default weapon) * 2, health 100 * 0.5.
            Assert.Equal(30 + 50, KnightGame().Inventory.GetCombatPower(character, new List<InventoryData>()));
        }

        [Fact]
        public void AttributeValueAppliesFactorsInOrderAndCaps()
        {
            var attribute = new UnitStatsAttribute();
            attribute.AddAttributeModifier("base", new AttributeModifier(100, AttributeModifierType.BaseValue));
            attribute.AddAttributeModifier("baseFactor", new AttributeModifier(0.2f, AttributeModifierType.BaseFactor));
            attribute.AddAttributeModifier("add", new AttributeModifier(30, AttributeModifierType.AdditionalValue));
            attribute.AddAttributeModifier("addFactor", new AttributeModifier(1.1f, AttributeModifierType.AdditionalFactor));
            // (100 * 1.2 + 30) * 1.1 = 165: the base factor scales only the base, the additional
            // value comes after it, and the additional factor scales the sum.
            Assert.Equal(165, attribute.GetAttributeValue(), 3);
            Assert.Equal(210, attribute.GetAttributeValueWithoutCap(0, 10, 1.2f), 3);
            // Adding under a name already in use replaces that modifier, so with the additional
            // factor gone, 200 * 1.2 + 30 = 270.
            attribute.AddAttributeModifier("base", new AttributeModifier(200, AttributeModifierType.BaseValue));
            attribute.RemoveAttributeModifier("addFactor");
            Assert.Equal(270, attribute.GetAttributeValue(), 3);

            var hardCap = new UnitStatsAttribute(AttributeCapType.HardCap, 0.8f);
            hardCap.AddAttributeModifier("base", new AttributeModifier(0.9f, AttributeModifierType.BaseValue));
            Assert.Equal(0.8f, hardCap.GetAttributeValue());

            // With a rating cap the result depends on the arguments: 0.4 for (0, 2) and 0 with
            // none.
            var rating = new UnitStatsAttribute(AttributeCapType.HardCapWithRating, 0.8f);
            rating.AddAttributeModifier("base", new AttributeModifier(200, AttributeModifierType.BaseValue));
            Assert.Equal(0.4f, rating.GetAttributeValue(0, 2), 5);
            Assert.Equal(0, rating.GetAttributeValue());
        }

        [Fact]
        public void AttributeChangesReportTheRatioOfNewToOldValue()
        {
            var factors = new List<float>();
            var health = new UnitStatsAttribute();
            health.AddAttributeModifier("base", new AttributeModifier(100, AttributeModifierType.BaseValue));
            // Set after the base is added, so the base of 100 is not reported.
            health.SetChangeValueAction(factors.Add);
            health.AddAttributeModifier("baseFactor", new AttributeModifier(0.2f, AttributeModifierType.BaseFactor));
            health.AddAttributeModifier("add", new AttributeModifier(30, AttributeModifierType.AdditionalValue));
            health.RemoveAttributeModifier("add");
            health.RemoveAttributeModifier("baseFactor");

            var rating = new UnitStatsAttribute(AttributeCapType.HardCapWithRating, 0.8f);
            rating.AddAttributeModifier("base", new AttributeModifier(200, AttributeModifierType.BaseValue));
            rating.SetChangeValueAction(factors.Add);
            rating.AddAttributeModifier("addFactor", new AttributeModifier(1.5f, AttributeModifierType.AdditionalFactor));

            // 100 to 120 is 1.2, 120 to 150 is 1.25, back to 120 is 0.8, and down to 100 is
            // 0.8333; the rated attribute then reports 1.5, the size of its added factor.
            Assert.Equal(new[] { 1.2, 1.25, 0.8, 0.8333, 1.5 }, factors.Select(factor => Math.Round(factor, 4)));
        }
    }
}
