/*
 * Protobuf request naming an account and a character, with a string-to-int map of skills to
 * upgrade, so each key appears once.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO
{
    [ProtoContract]
    public class SkillUpgradeRequestDTO : BaseRequestDTO
    {
        #region Properties

        [ProtoMember(1)]
        public string AccountId { get; set; }

        [ProtoMember(2)]
        public string CharacterId { get; set; }

        [ProtoMember(3)]
        public Dictionary<string, int> SkillsToUpgrade { get; set; }

        #endregion
    }
}
