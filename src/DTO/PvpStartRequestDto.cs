/*
 * A request naming the sender's account and character and an enemy's account and character, under
 * protobuf-net tags 1 to 4.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpStartRequestDto : BaseRequestDTO
    {
        
        private string accountIdField;
        
        private string characterIdField;
        
        private string enemyAccountIdField;
        
        private string enemyCharacterIdField;
        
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
        /// These tag numbers match the enemy ids in PvpEndRequestDto. Each type is still a separate
        /// contract, and nothing here ties the two together, so a change to one is not applied to
        /// the other.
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
    }
}
