/*
 * Decides whether a character's bought payout mission is still running by comparing the stored
 * pair's summed values with the synchronized current timestamp.
 */
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class MissionHelper
    {

        private readonly TimeSynchronizationServiceImpl m_timingService;

        public MissionHelper(TimeSynchronizationServiceImpl timingService)
        {
            m_timingService = timingService;
        }

        /// <summary>
        /// Null stats or a null purchase dictionary count as not expired, yet a mission missing
        /// from a present dictionary counts as expired.
        /// </summary>
        public bool IsPayoutMissionExpired(CharacterStatsData characterStatsData, string payoutMission)
        {
            if (characterStatsData == null || characterStatsData.BoughtPayoutMission == null)
                return false;

            var boughtPayoutMission = characterStatsData.BoughtPayoutMission;
            if (boughtPayoutMission.TryGetValue(payoutMission, out var missionTimeStamp))
            {
                var currentTimestamp = m_timingService.GetCurrentTimestamp();
                // Key plus value is the end moment: key 1000 and value 300 expire once the current
                // timestamp passes 1300, so at exactly 1300 the mission still runs.
                return missionTimeStamp.Key + missionTimeStamp.Value < currentTimestamp;
            }

            return true;
        }

        public bool ExistPayoutMission(CharacterStatsData characterStatsData, string payoutMission)
        {
            if (characterStatsData == null)
                return false;

            return characterStatsData.BoughtPayoutMission != null && characterStatsData.BoughtPayoutMission.ContainsKey(payoutMission);
        }

        public bool IsActiveMission(CharacterStatsData characterStatsData, string payoutMission)
        {
            return !IsPayoutMissionExpired(characterStatsData, payoutMission);
        }
    }
}
