/*
 * Response to adding inventory: the updated inventory as raw bytes plus the character's data.
 */
namespace SAC.Shared.DTO
{
    using SAC.Shared.Models;
    using ProtoBuf;

    [ProtoContract()]
    public class AddInventoryResponseDTO : BaseResponseDTO
    {
        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }
        [ProtoMember(2)]
        public CharacterData Character { get; set; }
    }
}
