/*
 * Protobuf reply to a sale, carrying the updated inventory as a byte blob and the resulting
 * character data.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Shop
{
    [ProtoContract]
    public class SellInventoryItemResponseDTO : BaseResponseDTO
    {
        #region Properties

        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }

        [ProtoMember(2)]
        public CharacterData Character { get; set; }

        #endregion
    }
}
