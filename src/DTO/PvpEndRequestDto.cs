/*
 * Reports how a match between the sender's character and an enemy character ended, as a
 * protobuf-net message under tags 1 to 9. It carries ids for both sides, a win flag, a duration,
 * two lists of taken string ids and an auto-battle flag.
 */
using System.Collections.Generic;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpEndRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string enemyAccountIdField;
        
        private string enemyCharacterIdField;
        
        private bool winField;
        
        private int arenaDurationField;
        
        private List<string> skillsTakenField;
        
        private List<string> spiritsTakenField;
        
        private bool hasAutoBattleUsedField;
        
        [ProtoMember(1)]
        public string AccountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        
        [ProtoMember(2)]
        public string CharacterId
        {
            get
            {
                return this.characterIdField;
            }
            set
            {
                this.characterIdField = value;
            }
        }
        
        /// <summary>
        /// Tags 3 and 4 identify the opposing side in the same way that tags 1 and 2 identify the
        /// sender.
        /// </summary>
        [ProtoMember(3)]
        public string EnemyAccountId
        {
            get
            {
                return this.enemyAccountIdField;
            }
            set
            {
                this.enemyAccountIdField = value;
            }
        }
        
        [ProtoMember(4)]
        public string EnemyCharacterId
        {
            get
            {
                return this.enemyCharacterIdField;
            }
            set
            {
                this.enemyCharacterIdField = value;
            }
        }
        
        /// <summary>
        /// false is the default and is not written, so a loss and a missing value look the same to
        /// the reader.
        /// </summary>
        [ProtoMember(5)]
        public bool Win
        {
            get
            {
                return this.winField;
            }
            set
            {
                this.winField = value;
            }
        }
        
        /// <summary>
        /// An int with no unit fixed here. protobuf-net encodes it as a varint, so a negative value
        /// takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(6)]
        public int ArenaDuration
        {
            get
            {
                return this.arenaDurationField;
            }
            set
            {
                this.arenaDurationField = value;
            }
        }
        
        /// <summary>
        /// Each string is written as a repeated entry and duplicates are kept. An empty list is not
        /// written and reads back as null, so handlers need to allow for null both here and in
        /// SpiritsTaken.
        /// </summary>
        [ProtoMember(7)]
        public List<string> SkillsTaken
        {
            get
            {
                return this.skillsTakenField;
            }
            set
            {
                this.skillsTakenField = value;
            }
        }
        
        [ProtoMember(8)]
        public List<string> SpiritsTaken
        {
            get
            {
                return this.spiritsTakenField;
            }
            set
            {
                this.spiritsTakenField = value;
            }
        }
        
        /// <summary>
        /// As with Win, false is not written and reads back as false.
        /// </summary>
        [ProtoMember(9)]
        public bool HasAutoBattleUsed
        {
            get
            {
                return this.hasAutoBattleUsedField;
            }
            set
            {
                this.hasAutoBattleUsedField = value;
            }
        }
    }
}
