/*
 * Protobuf contract for one PVP outcome: the enemy's account and character ids, a long time value,
 * a win flag, the rank change, a level and a player name.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{
    [ProtoContract]
	public class PvpResultData
    {
        [ProtoMember(1)]
        public string EnemyAccountId { get; set; }
        [ProtoMember(2)]
        public string EnemyCharacterId { get; set; }
        [ProtoMember(3)]
        public long PvpTime { get; set; }
        [ProtoMember(4)]
        public bool Win { get; set; }
        [ProtoMember(5)]
        public int RankChange { get; set; }
        [ProtoMember(6)]
        public int Level { get; set; }
		[ProtoMember(7)]
		public string PlayerName { get; set; }
	}
}
