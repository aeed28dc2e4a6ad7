/*
 * Protobuf contract tying an account id and a character id to a long rank value.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{

    [ProtoContract]
	public class PvpCharacterRankData
    {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public long Rank { get; set; }
    }
}
