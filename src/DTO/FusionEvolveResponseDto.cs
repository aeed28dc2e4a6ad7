/*
 * Reply contract with the inventory as raw bytes at tag 1 and character data at tag 2.
 */
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionEvolveResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }
        [ProtoMember(2)]
        public CharacterData Character { get; set; }
    }
}
