/*
 * Checks expedition finish times and payout mission state through helpers built on a test Game.
 * The expedition test registers one expedition and reads its finish time for a running, an idle
 * and an absent expedition. The mission test stores bought payout missions relative to Game.Now
 * and checks the active, expired and exists queries, including null stats and names never bought.
 */
using System.Collections.Generic;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class ExpeditionAndMissionTests
    {
        [Fact]
        public void RunningExpeditionFinishesAfterItsDuration()
        {
            var game = new Game().With(new ExpeditionBalancingData { NameId = "Caves", Duration = 3600 });
            var expeditions = new ExpeditionHelper(game.Logger, game.Balancing);
            var caves = expeditions.GetExpeditionBalancingData("Caves");
            CharacterData OnExpedition(ExpeditionStatus status) => new CharacterData { CharacterStatsData = new CharacterStatsData { CurrentExpedition = new ExpeditionData { StartTime = 1000, Status = status } } };

            // The finish time is the start plus the duration, 1000 + 3600 = 4600, for a Running
            // expedition.
            Assert.Equal(4600, expeditions.GetExpeditionFinishTime(OnExpedition(ExpeditionStatus.Running), caves));
            // -1 marks "no finish time", both for a None status and for stats with no
            // CurrentExpedition.
            Assert.Equal(-1, expeditions.GetExpeditionFinishTime(OnExpedition(ExpeditionStatus.None), caves));
            Assert.Equal(-1, expeditions.GetExpeditionFinishTime(new CharacterData { CharacterStatsData = new CharacterStatsData() }, caves));
            Assert.Null(expeditions.GetExpeditionBalancingData("Unknown"));
        }

        [Fact]
        public void PayoutMissionIsActiveUntilItsDurationEnds()
        {
            var missions = new MissionHelper(new Game().Timing);
            // Each pair is used as start time and duration in seconds: "Running" started 100 s ago
            // and lasts 1000, "Over" started 1000 s ago and lasted 100.
            var stats = new CharacterStatsData { BoughtPayoutMission = new Dictionary<string, KeyValuePair<long, long>> { { "Running", new KeyValuePair<long, long>(Game.Now - 100, 1000) }, { "Over", new KeyValuePair<long, long>(Game.Now - 1000, 100) } } };

            Assert.True(missions.IsActiveMission(stats, "Running"));
            Assert.True(missions.IsPayoutMissionExpired(stats, "Over"));
            // A mission that was never bought counts as expired.
            Assert.True(missions.IsPayoutMissionExpired(stats, "NeverBought"));
            // Null stats return false here rather than throwing.
            Assert.False(missions.IsPayoutMissionExpired(null, "Running"));
            Assert.True(missions.ExistPayoutMission(stats, "Over"));
            Assert.False(missions.ExistPayoutMission(stats, "NeverBought"));
            Assert.False(missions.ExistPayoutMission(new CharacterStatsData(), "Over"));
        }
    }
}
