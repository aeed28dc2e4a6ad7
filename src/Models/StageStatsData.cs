/*
 * Protobuf contract with star counts keyed by ChapterDifficulty and an int count of today's tries.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.Models
{
    [ProtoContract]
	public class StageStatsData
    {
        [ProtoMember(1)]
        public Dictionary<ChapterDifficulty, int> StarsByChapterDifficulty { get; set; }
        [ProtoMember(2)]
        public int NumberOfTriesToday { get; set; }
    }
}
