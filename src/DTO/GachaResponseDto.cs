/*
 * Reply contract with the inventory and the drawn loot as two separate byte arrays, plus the
 * character data.
 */
using ProtoBuf;
using SAC.Shared;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GachaResponseDto : BaseResponseDTO {
        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }
        [ProtoMember(2)]
        public CharacterData Character { get; set; }
        [ProtoMember(3)]
        public byte[] GachaLootBlob { get; set; }
    }
}
