/*
 * Bundles one account's character, raw inventory bytes, player name, tutorial steps, VIP, social,
 * purchase-event and special-offer data and a last real-money purchase timestamp into a single
 * protobuf-net message, so all of them can be serialized together. Each property only reads or
 * writes its private field. The ProtoMember numbers 1 to 10 are the wire tags, so renumbering or
 * reusing one stops earlier serialized data from being read correctly.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [ProtoContract]
    public class CharacterBundleData
    {
        private string accountId;

        private CharacterData character;

        /// <summary>
        /// Kept as opaque bytes; protobuf-net copies them as they are, so whatever writes this blob
        /// must also decode it.
        /// </summary>
        private byte[] inventoryBlob;

        private string playerName;

        private List<string> tutorialProgress;

        private PlayerVipData vipData;

        private SocialRequestsData socialData;

        private Dictionary<string, PurchaseEventData> purchaseEvents;

        private Dictionary<string, SpecialOfferData> specialOffers;

        /// <summary>
        /// A bare long with no unit or epoch fixed here; nothing in this class converts or checks
        /// it.
        /// </summary>
        private long lastRealMoneyPurchasedTimestamp;

        [ProtoMember(1)]
        public string AccountId
        {
            get => accountId;
            set => accountId = value;
        }

        [ProtoMember(2)]
        public CharacterData Character
        {
            get => character;
            set => character = value;
        }

        [ProtoMember(3)]
        public byte[] InventoryBlob
        {
            get => inventoryBlob;
            set => inventoryBlob = value;
        }

        [ProtoMember(4)]
        public string PlayerName
        {
            get => playerName;
            set => playerName = value;
        }

        [ProtoMember(5)]
        public List<string> TutorialProgress
        {
            get => tutorialProgress;
            set => tutorialProgress = value;
        }

        [ProtoMember(6)]
        public PlayerVipData VipData
        {
            get => vipData;
            set => vipData = value;
        }

        [ProtoMember(7)]
        public SocialRequestsData SocialData
        {
            get => socialData;
            set => socialData = value;
        }

        [ProtoMember(8)]
        public Dictionary<string, PurchaseEventData> PurchaseEvents
        {
            get => purchaseEvents;
            set => purchaseEvents = value;
        }

        [ProtoMember(9)]
        public Dictionary<string, SpecialOfferData> SpecialOffers
        {
            get => specialOffers;
            set => specialOffers = value;
        }

        [ProtoMember(10)]
        public long LastRealMoneyPurchasedTimestamp
        {
            get => lastRealMoneyPurchasedTimestamp;
            set => lastRealMoneyPurchasedTimestamp = value;
        }
    }
}
