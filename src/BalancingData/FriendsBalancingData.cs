/*
 * Holds one protobuf-serialized friends balancing record: a NameId and LocaId plus integer
 * settings for required reputation, key amounts and per-battle reputation increases. The battle
 * increase is kept in three variants: a base one and separate ones for Gamecenter and GooglePlay.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
    [ProtoContract]
    public class FriendsBalancingData : IBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

        [ProtoMember(2)]
        public int RequiredReputation { get; set; }

        [ProtoMember(3)]
        public int SendKeysAmount { get; set; }

        [ProtoMember(4)]
        public int ReputationBattleIncrease { get; set; }

        [ProtoMember(5)]
        public int PlayerBattleKeys { get; set; }

        [ProtoMember(6)]
        public int FriendBattleKeys { get; set; }

        [ProtoMember(7)]
        public string LocaId { get; set; }

        [ProtoMember(8)]
        public int GamecenterReputationBattleIncrease { get; set; }

        [ProtoMember(9)]
        public int GooglePlayReputationBattleIncrease { get; set; }
    }
}
