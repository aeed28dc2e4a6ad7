/*
 * Protobuf-serialized reply to an in-app purchase, carrying the updated inventory as raw bytes
 * plus character, VIP, purchase-event and special-offer state.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO.Shop
{
    [ProtoContract]
    public class InAppPurchaseResponseDto: BaseResponseDTO
    {
        #region Properties

        [ProtoMember(1)]
        public byte[] InventoryBlob { get; set; }

        [ProtoMember(2)]
        public CharacterData Character { get; set; }

        [ProtoMember(3)]
        public PlayerVipData VipData { get; set; }

        [ProtoMember(4)]
        public Dictionary<string, PurchaseEventData> PurchaseEvents { get; set; }

        [ProtoMember(5)]
        public Dictionary<string, SpecialOfferData> SpecialOffers { get; set; }

        /// <summary>
        /// Protobuf member numbers, like this 6, identify fields on the wire, so renumbering one
        /// breaks decoding of replies already serialized.
        /// </summary>
        [ProtoMember(6)]
        public long LastRealMoneyPurchasedTimestamp { get; set; }

        #endregion
    }
}
