/*
 * Reply contract returning the character data and the inventory as raw bytes for the receiver to
 * decode.
 */
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionEnhanceResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public CharacterData Character { get; set; }
        [ProtoMember(2)]
        public byte[] InventoryBlob { get; set; }
    }
}
