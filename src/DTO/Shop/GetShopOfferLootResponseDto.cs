/*
 * A reply with three dictionaries (string to string, TimerType to long and string to int) plus
 * inventory bytes, under protobuf-net tags 1 to 4.
 */
using System.Collections.Generic;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO.Shop
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class GetShopOfferLootResponseDto : BaseResponseDTO
    {
        
        private Dictionary<string, string> shopOfferLootField;
        
        private Dictionary<TimerType, long> timersField;
        
        private Dictionary<string, int> numberOfRestocksField;
        
        private byte[] inventoryBlobField;
        
        [ProtoMember(1)]
        public Dictionary<string, string> ShopOfferLoot
        {
            get
            {
                return this.shopOfferLootField;
            }
            set
            {
                this.shopOfferLootField = value;
            }
        }
        
        /// <summary>
        /// The values are plain longs with no unit fixed here. Each map is written as repeated
        /// key/value entries, with the key at tag 1 and the value at tag 2.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<TimerType, long> Timers
        {
            get
            {
                return this.timersField;
            }
            set
            {
                this.timersField = value;
            }
        }
        
        /// <summary>
        /// An empty map is not written and reads back as null. This holds for all three
        /// dictionaries in this reply, so readers need to check each one.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<string, int> NumberOfRestocks
        {
            get
            {
                return this.numberOfRestocksField;
            }
            set
            {
                this.numberOfRestocksField = value;
            }
        }
        
        [ProtoMember(4)]
        public byte[] InventoryBlob
        {
            get
            {
                return this.inventoryBlobField;
            }
            set
            {
                this.inventoryBlobField = value;
            }
        }
    }
}
