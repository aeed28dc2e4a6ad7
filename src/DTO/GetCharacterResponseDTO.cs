/*
 * Reply contract with the character data at tag 1 and the inventory as raw bytes at tag 2.
 */
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetCharacterResponseDTO : BaseResponseDTO {
        [ProtoMember(1)]
        public CharacterData Character { get; set; }
        [ProtoMember(2)]
        public byte[] InventoryBlob { get; set; }
    }
}
