/*
 * Protobuf request naming an account and a character, with a string-to-int map of the inventory
 * items to sell.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO.Shop
{
    [ProtoContract]
    public class SellInventoryItemRequestDTO : BaseRequestDTO
    {
        #region Properties

        [ProtoMember(1)]
        public string AccountId { get; set; }

        [ProtoMember(2)]
        public string CharacterId { get; set; }

        [ProtoMember(3)]
        public Dictionary<string, int> InventoryItemsToSell { get; set; }

        #endregion
    }
}
