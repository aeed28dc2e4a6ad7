/*
 * A reply returning a CharacterData object and an inventory byte array. The tag order is the
 * reverse of the mission reply, with Character at tag 1, so code that copies between these types
 * must match members by name and not by tag.
 */
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PvpEndResponseDto : BaseResponseDTO
    {
        
        private CharacterData characterField;
        
        private byte[] inventoryBlobField;
        
        [ProtoMember(1)]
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
        
        [ProtoMember(2)]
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
    }
}
