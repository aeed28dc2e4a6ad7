/*
 * Checks the battle helper: the loot of a stage across several blitz runs, and whether a character
 * still has stage or dungeon chances today, given the tries it has already spent.
 */
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class BattleHelperTests
    {
        [Fact]
        public void StageLootOpensFixedAndVariableChestsForEachBlitzRun()
        {
            // Orb and Sword get database ids 55 and 1001, which the loot entries carry in Name;
            // the Orbs loot has a loot level of 90 although the character is level 1.
            var game = new Game()
                .With(new NamesBalancingData { NameId = "Orb", DatabaseId = 55 }, new NamesBalancingData { NameId = "Sword", DatabaseId = 1001 })
                .With(new ChestBalancingData { NameId = "Fixed", ChestContent = new Dictionary<string, int> { { "Orbs", 1 } } }, new ChestBalancingData { NameId = "Variable", ChestContent = new Dictionary<string, int> { { "Sword", 1 } } })
                .With(new LootBalancingData { NameId = "Orbs", InventorySubType = InventorySubType.Orb, ContentName = "Orb", Value = 3, LootLevel = 90 }, new LootBalancingData { NameId = "Sword", InventorySubType = InventorySubType.MainHand, ContentName = "Sword", Value = 1 });
            // One fixed chest plus exactly two variable chests per run, since the minimum and
            // maximum are both 2.
            var stage = new StageBalancingData { NameId = "Stage", FixedChest = new List<string> { "Fixed" }, VariableChest = new Dictionary<string, int> { { "Variable", 1 } }, MinNumberOfChest = 2, MaxNumberOfChest = 2 };

            // The last argument is the number of blitz runs.
            var loot = game.Battles.GenerateStageLoot(new CharacterData { Level = 1 }, new List<InventoryData>(), stage, 3);

            // Three runs of the fixed chest give 3 orbs each, expected first as a single entry of
            // 9; two variable chests per run give six swords, each its own entry of 1.
            Assert.Equal(new[] { (55, 9) }.Concat(Enumerable.Repeat((1001, 1), 6)), loot.Select(item => (item.Name, item.Value)));
            // With no run count given and no chest counts set, two entries are still expected.
            Assert.Equal(2, game.Battles.GenerateStageLoot(new CharacterData { Level = 1 }, new List<InventoryData>(), new StageBalancingData { FixedChest = new List<string> { "Fixed" }, VariableChest = new Dictionary<string, int> { { "Variable", 1 } } }).Count);
        }

        [Fact]
        public void StageAndDungeonChancesCountTheTriesOfToday()
        {
            var battles = new Game().Battles;
            // Three stage tries and two dungeon chances are already used today.
            var character = new CharacterData { CharacterStatsData = new CharacterStatsData { MapProgress = new Dictionary<string, StageStatsData> { { "Stage", new StageStatsData { NumberOfTriesToday = 3 } } }, DungeonChancesUsedToday = new Dictionary<string, int> { { "Dungeon", 2 } } } };

            // 3 used plus 2 asked fits within 5 chances; 3 used plus 3 asked would be 6, which
            // does not.
            Assert.True(battles.HasEnoughStageChancesToday(character, new StageBalancingData { NameId = "Stage", Chances = 5 }, 2));
            Assert.False(battles.HasEnoughStageChancesToday(character, new StageBalancingData { NameId = "Stage", Chances = 5 }, 3));
            // A stage with no progress entry counts as untried.
            Assert.True(battles.HasEnoughStageChancesToday(character, new StageBalancingData { NameId = "New", Chances = 1 }, 1));
            // A null character passes even when 9 tries are asked against no chances, while a
            // character without stats fails even when none are asked.
            Assert.True(battles.HasEnoughStageChancesToday(null, new StageBalancingData(), 9));
            Assert.False(battles.HasEnoughStageChancesToday(new CharacterData(), new StageBalancingData { Chances = 1 }, 0));
            // 2 chances used of 2 fails, and 2 used of 3 passes.
            Assert.False(battles.HasEnoughDungeonChancesToday(character, new DungeonBalancingData { NameId = "Dungeon", Chances = 2 }));
            Assert.True(battles.HasEnoughDungeonChancesToday(character, new DungeonBalancingData { NameId = "Dungeon", Chances = 3 }));
            Assert.False(battles.HasEnoughDungeonChancesToday(new CharacterData(), new DungeonBalancingData { Chances = 3 }));
        }
    }
}
