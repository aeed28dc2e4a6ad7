/*
 * Reply contract carrying only the inventory, as raw bytes, at tag 1.
 */
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class FusionForgeResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }
    }
}
