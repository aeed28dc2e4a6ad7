/*
 * Request to add a list of inventory items for one account's character, carried through the
 * BaseRequestDTO include tag 107.
 */
namespace SAC.Shared.DTO
{
    using System.Collections.Generic;
    using SAC.Shared.Models;
    using ProtoBuf;

    [ProtoContract()]
    public class AddInventoryRequestDTO : BaseRequestDTO
    {
        [ProtoMember(1)]
        public string AccountId { get; set; }
        [ProtoMember(2)]
        public string CharacterId { get; set; }
        [ProtoMember(3)]
        public List<InventoryData> InventoryListToAdd { get; set; }
    }
}
