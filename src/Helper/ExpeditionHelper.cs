/*
 * Looks up expedition balancing entries by NameId, logging and returning null when one is missing,
 * and computes when a character's current expedition ends.
 */
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;
using SAC.Shared.Enums;
using SAC.Shared.Models;
using SAC.Shared.Services;

namespace SAC.Shared.Helper
{
    public class ExpeditionHelper
    {
        private readonly ILogger m_logger;
        private readonly SacBalancingDataService m_sacBalancingDataService;

        public ExpeditionHelper(ILogger logger, SacBalancingDataService sacBalancingDataService)
        {
            m_logger = logger;
            m_sacBalancingDataService = sacBalancingDataService;
        }

        public ExpeditionBalancingData GetExpeditionBalancingData(string nameId)
        {
            ExpeditionBalancingData expeditionBalancingData =
                m_sacBalancingDataService.GetBalancingData<ExpeditionBalancingData>(nameId);

            if (expeditionBalancingData == null)
            {
                m_logger.ErrorFormat("GetExpeditionBalancingData: ExpeditionBalancingData not found with NameId: '{0}' !",
                    nameId);
                return null;
            }

            return expeditionBalancingData;
        }
        
        /// <summary>
        /// Returns -1 when the character, its stats or its current expedition is null, or the
        /// expedition status is None. Otherwise it returns the start time plus the balancing
        /// duration; for example, StartTime 1000 and Duration 600 give 1600.
        /// </summary>
        public long GetExpeditionFinishTime(CharacterData characterData, ExpeditionBalancingData expeditionBalancingData)
        {
            if (characterData == null || characterData.CharacterStatsData == null || characterData.CharacterStatsData.CurrentExpedition == null || characterData.CharacterStatsData.CurrentExpedition.Status == ExpeditionStatus.None)
            {
                return -1;
            }

            return characterData.CharacterStatsData.CurrentExpedition.StartTime + expeditionBalancingData.Duration;
        }
    }
}
