/*
 * A reply carrying an opaque inventory byte array and a CharacterData object, under protobuf-net
 * tags 1 and 2.
 */
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class MissionFinishedResponseDto : BaseResponseDTO
    {
        
        private byte[] inventoryBlobField;
        
        private CharacterData characterField;
        
        /// <summary>
        /// Passed through as raw bytes; nothing in this type parses or checks the content.
        /// </summary>
        [ProtoMember(1)]
        public byte[] InventoryBlob
        {
            get
            {
                return this.inventoryBlobField;
            }
            set
            {
                this.inventoryBlobField = value;
            }
        }
        
        [ProtoMember(2)]
        public CharacterData Character
        {
            get
            {
                return this.characterField;
            }
            set
            {
                this.characterField = value;
            }
        }
    }
}
