/*
 * A reply whose only member is an inventory byte array, carried as opaque protobuf-net bytes under
 * tag 1 and not interpreted by this type.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class OpenMessagesResponseDTO : BaseResponseDTO
    {
        
        private byte[] inventoryBlobField;
        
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
    }
}
