/*
 * Protobuf contract for three opponents, each held as a pair of strings plus a
 * CharacterBundleData. Tags 1 to 3 hold the pairs and tags 4 to 6 hold the matching bundles, in
 * Lower, Higher, Highest order.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{

	[ProtoContract]
	public class PvpEnemyData
    {
        [ProtoMember(1)]
        public KeyValuePair<string, string> LowerEnemy { get; set; }
		[ProtoMember(2)]
        public KeyValuePair<string, string> HigherEnemy { get; set; }
		[ProtoMember(3)]
        public KeyValuePair<string, string> HighestEnemy { get; set; }
        [ProtoMember(4)]
        public CharacterBundleData LowerCharacterBundle { get; set; }
        [ProtoMember(5)]
        public CharacterBundleData HigherCharacterBundle { get; set; }
        [ProtoMember(6)]
        public CharacterBundleData HighestCharacterBundle { get; set; }
    }
}
