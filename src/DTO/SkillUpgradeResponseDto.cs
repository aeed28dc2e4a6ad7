/*
 * Protobuf reply to a skill upgrade, returning the inventory as a byte blob alongside updated
 * character data.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO
{
    [ProtoContract]
    public class SkillUpgradeResponseDTO : BaseResponseDTO
    {
        #region Properties

        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }

        [ProtoMember(2)]
        public CharacterData Character { get; set; }

        #endregion
    }
}
