/*
 * Exercises the PvP helper: daily rank rewards by rank band, match availability from daily tries
 * and cooldown, arena settings read from global balancing, and reward rows turned into stacked
 * loot. ArenaGame supplies the globals and the arena stage, and Fighter builds a character whose
 * last battle and tries are set relative to Game.Now. An unconfigured Game shows the fallbacks
 * when those globals are absent.
 */
using System.Collections.Generic;
using System.Linq;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class PvpHelperTests
    {
        /// <summary>
        /// The globals name the arena stage, set a 300 s match cooldown and a 2048 report size; the
        /// stage's Chances gives the tries per day.
        /// </summary>
        private static Game ArenaGame(int chances)
        {
            return new Game()
                .With(new GlobalBalancingData { NameId = "PvPArena", StringValue = "Arena" }, new GlobalBalancingData { NameId = "PvPMatchCooldown", NumberValue = 300 }, new GlobalBalancingData { NameId = "PvPBattlereportMaxSize", NumberValue = 2048 })
                .With(new StageBalancingData { NameId = "Arena", Chances = chances });
        }

        private static CharacterData Fighter(long lastBattle, int triesToday)
        {
            return new CharacterData { CharacterStatsData = new CharacterStatsData { LastPvpBattle = lastBattle, NumberOfPvpTriesToday = triesToday } };
        }

        [Fact]
        public void DailyRankRewardComesFromTheBandHoldingTheRank()
        {
            var pvp = new Game().With(new DailyRankRewardBalancingData { NameId = "Top", HighestRank = 1, LowestRank = 10, DiamondReward = 50, GoldReward = 1000, HonorTokenReward = 20 },
                                          new DailyRankRewardBalancingData { NameId = "Rest", HighestRank = 11, LowestRank = 100, DiamondReward = 5 }).Pvp;

            // Bands include both ends: rank 10 is in 1 to 10 and gets all three rewards, rank 11
            // opens the next band, and rank 101 lies outside every band, which gives an empty
            // dictionary.
            Assert.Equal(new Dictionary<InventorySubType, float> { { InventorySubType.Diamond, 50 }, { InventorySubType.Gold, 1000 }, { InventorySubType.HonorToken, 20 } }, pvp.GetDailyRankReward(10));
            Assert.Equal(5, pvp.GetDailyRankReward(11)[InventorySubType.Diamond]);
            Assert.Empty(pvp.GetDailyRankReward(101));
        }

        [Fact]
        public void MatchNeedsTriesLeftAndTheCooldownPassed()
        {
            var pvp = ArenaGame(3).Pvp;
            bool Available(CharacterData character) => pvp.IsPvpMatchAvailable(ref character);

            // 301 s since the last battle clears the 300 s cooldown, and 2 of 3 tries are used.
            Assert.True(Available(Fighter(Game.Now - 301, 2)));
            // All 3 tries are used up, even though the cooldown has passed.
            Assert.False(Available(Fighter(Game.Now - 301, 3)));
            Assert.False(Available(Fighter(Game.Now - 100, 0)));
            // 120 s into a 300 s cooldown leaves 180 s; the range allows for seconds elapsed
            // during the run.
            Assert.InRange(pvp.GetPvPCooldownLeft(Fighter(Game.Now - 120, 0)), 150, 180);
            Assert.Equal(("Arena", 3, 2048), (pvp.GetPvpArena(), pvp.GetMaxChancesPerDay(), pvp.GetPvPBattlereportMaxSize()));
            Assert.True(pvp.HasEnoughPvpChancesToday(null, new StageBalancingData()));
            Assert.False(pvp.HasEnoughPvpChancesToday(null, new StageBalancingData { Chances = 1 }));

            var unconfigured = new Game().Pvp;
            var fighter = Fighter(0, 0);
            Assert.False(unconfigured.IsPvpMatchAvailable(ref fighter));
            // Without the globals no match is available, and the cooldown reports long.MaxValue,
            // as if it never ends.
            Assert.Equal(long.MaxValue, unconfigured.GetPvPCooldownLeft(fighter));
            Assert.Equal((0, 0), (unconfigured.GetMaxChancesPerDay(), unconfigured.GetPvPBattlereportMaxSize()));
        }

        [Fact]
        public void RewardsTurnIntoStackedLoot()
        {
            var pvp = new Game()
                .With(new NamesBalancingData { NameId = "Gold", DatabaseId = 20 }, new NamesBalancingData { NameId = "HonorToken", DatabaseId = 31 }, new NamesBalancingData { NameId = "Orb", DatabaseId = 55 })
                .With(new PvpRewardBalancingData { NameId = "Win", GoldReward = 100, HonorTokenReward = 5, AdditionalReward = new KeyValuePair<InventorySubType, int>(InventorySubType.Orb, 2) },
                      new PvpRewardBalancingData { NameId = "Streak", AdditionalReward = new KeyValuePair<InventorySubType, int>(InventorySubType.Orb, 3) }).Pvp;

            // "Win" gives 100 gold, 5 honor tokens and 2 orbs, and "Streak" gives 3 more orbs.
            var rewards = pvp.GetPvpRewardBalancingDataList(new List<string> { "Win", "Streak" });
            var loot = pvp.GetPvpRewardLoot(rewards);

            // Each currency becomes an item under its names id, and the two orb rewards are
            // stacked into one entry of 2 + 3 = 5.
            Assert.Equal(new[] { (20, 100), (31, 5), (55, 5) }, loot.Select(item => (item.Name, item.Value)));
            // One unknown name makes the whole list null, not just a shorter list.
            Assert.Null(pvp.GetPvpRewardBalancingDataList(new List<string> { "Win", "Unknown" }));
            Assert.Null(pvp.GetPvpRewardLoot(new List<PvpRewardBalancingData>()));
        }
    }
}
