/*
 * Describes one wave entry as a protobuf-net contract. It lists monster setups, strength, battle
 * ids, level, music asset, attribute modifiers and dialog names, and adds a helper that turns a
 * string into monster setups.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using System.Collections.Generic;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class WaveBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public List<MonsterSetupData> MonsterSetup { get; set; }

        [ProtoMember(3)]
        public int Strength { get; set; }

        [ProtoMember(4)]
        public List<string> BattleIds { get; set; }

        [ProtoMember(5)]
        public int ProgressId { get; set; }

        [ProtoMember(6)]
        public int WaveLevel { get; set; }

        [ProtoMember(7)]
        public string MusicAssetId { get; set; }

        [ProtoMember(8)]
        public Dictionary<string, float> AttributeModifier { get; set; }

        [ProtoMember(9)]
        public string PreStoryDialog { get; set; }

        [ProtoMember(10)]
        public string PostStoryDialog { get; set; }

        /// <summary>
        /// Only forwards to MonsterSetupDataHelper and uses no instance state. The result is
        /// returned, not stored, so a caller must assign it to MonsterSetup itself.
        /// </summary>
        public List<MonsterSetupData> DeserializeMonsterSetupFromString(string serialized)
        {
            return MonsterSetupDataHelper.DeserializeMonsterSetupDataFromString(serialized);
        }
    }
}
