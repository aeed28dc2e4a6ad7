/*
 * Checks the parsers that turn a balancing-sheet cell into requirements, chest contents, monster
 * setups and skill conditions. Entries are split on ";", fields on ",", and fields are trimmed.
 * Empty entries and entries with too many fields are skipped, and a missing trailing value falls
 * back to a default. Unknown enum names or non-numeric values either throw or drop the entry,
 * depending on the parser.
 */
using System;
using System.Globalization;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using Xunit;

namespace SAC.Shared.Tests
{
    public class ParsingTests
    {
        [Fact]
        public void RequirementsParseFromTheirCell()
        {
            // The type is matched case-insensitively, the line break inside "1\r\n0" disappears
            // and leaves "10", the empty entry is skipped, a bare type gets None and "", and the
            // four-field entry is dropped.
            var requirements = RequirementHelper.DeserializeRequirementFromString("characterlevel, HigherOrEqual ,1\r\n0;; UsedShop ;A,B,C,D");

            Assert.Equal(2, requirements.Count);
            Assert.Equal((RequirementType.CharacterLevel, RequirementCompareType.HigherOrEqual, "10"), (requirements[0].RequirementType, requirements[0].RequirementCompareType, requirements[0].RequirementValue));
            Assert.Equal((RequirementType.UsedShop, RequirementCompareType.None, ""), (requirements[1].RequirementType, requirements[1].RequirementCompareType, requirements[1].RequirementValue));
            // An unknown requirement type throws rather than being skipped.
            Assert.Throws<ArgumentException>(() => RequirementHelper.DeserializeRequirementFromString("NoSuchType,Equal,1"));
        }

        [Fact]
        public void ChestContentsParseFromTheirCell()
        {
            // "Gem" with no chance gets 0. "A,1,2" has too many fields and "B,many" has a chance
            // that is not a number, and both are skipped.
            var contents = ChestContentHelper.DeserializeChestContentFromString("Gold,0.5;\nGem;A,1,2;B,many;");

            Assert.Equal(2, contents.Count);
            Assert.Equal(("Gold", 0.5f), (contents[0].LootName, contents[0].Chance));
            Assert.Equal(("Gem", 0f), (contents[1].LootName, contents[1].Chance));

            var culture = CultureInfo.CurrentCulture;
            // German formatting uses "," as the decimal mark, so reading 0.5 here shows the chance
            // is parsed independently of the current culture; finally restores the culture for
            // later tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(0.5f, ChestContentHelper.DeserializeSingleChestContentFromString("Gold,0.5").Chance);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MonsterSetupsParseFromTheirCell()
        {
            // Spawn types match case-insensitively, a bare unit name gets None with chance 0, and
            // the four-field entry is dropped.
            var setups = MonsterSetupDataHelper.DeserializeMonsterSetupDataFromString("Goblin, chanceSpawn ,25;Orc;A,MustSpawn,1,2");

            Assert.Equal(2, setups.Count);
            Assert.Equal(("Goblin", SpawnType.ChanceSpawn, 25), (setups[0].UnitName, setups[0].SpawnType, setups[0].SpawnChance));
            Assert.Equal(("Orc", SpawnType.None, 0), (setups[1].UnitName, setups[1].SpawnType, setups[1].SpawnChance));
            // Unlike chest contents, a non-numeric spawn chance throws instead of skipping the
            // entry.
            Assert.Throws<FormatException>(() => MonsterSetupDataHelper.DeserializeMonsterSetupDataFromString("Goblin,MustSpawn,many"));
        }

        [Fact]
        public void SkillConditionsParseFromTheirCell()
        {
            // "HealthLess" maps to healthLess regardless of case, a bare condition gets value 0
            // and target none, and the four-field entry is skipped.
            var conditions = SkillConditionHelper.DeserializeSkillConditionFromString("HealthLess,0.25,self;wasHit;a,1,self,x");

            Assert.Equal(2, conditions.Count);
            Assert.Equal((ConditionType.healthLess, 0.25f, ConditionTargets.self), (conditions[0].ConditionType, conditions[0].ConditionValue, conditions[0].ConditionTargets));
            Assert.Equal((ConditionType.wasHit, 0f, ConditionTargets.none), (conditions[1].ConditionType, conditions[1].ConditionValue, conditions[1].ConditionTargets));
            Assert.Throws<ArgumentException>(() => SkillConditionHelper.DeserializeSkillConditionFromString("isAsleep,1,self"));
        }
    }
}
