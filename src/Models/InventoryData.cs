/*
 * Describes one inventory item as a protobuf contract with a string id and six integer fields. It
 * classifies the item by its Type and Subtype codes against the InventoryType and InventorySubType
 * enums. Equality compares every field, while hashing uses only the Id, so items that are equal
 * always hash alike. The copy constructor and the four Is... predicates read those same fields and
 * change nothing.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
	[Serializable]
    [global::ProtoBuf.ProtoContract]
    public class InventoryData
    {
		private string _Id;
        [global::ProtoBuf.ProtoMember(1)]
		public string Id { get { return this._Id; } set { this._Id = value; }}

		/// <summary>
		/// Name is an int code rather than text, and ToString prints it as a number.
		/// </summary>
		private int _Name;
        [global::ProtoBuf.ProtoMember(2)]
		public int Name { get { return this._Name; } set { this._Name = value; }}

		/// <summary>
		/// Type and Subtype hold enum values cast to int, which the predicates below compare
		/// against.
		/// </summary>
		private int _Type;
        [global::ProtoBuf.ProtoMember(3)]
		public int Type { get { return this._Type; } set { this._Type = value; }}

		private int _Subtype;
        [global::ProtoBuf.ProtoMember(4)]
		public int Subtype { get { return this._Subtype; } set { this._Subtype = value; }}

		private int _Value;
        [global::ProtoBuf.ProtoMember(5)]
		public int Value { get { return this._Value; } set { this._Value = value; }}

		private int _FusionXp;
        [global::ProtoBuf.ProtoMember(6)]
		public int FusionXp { get { return this._FusionXp; } set { this._FusionXp = value; }}

		private int _WeaponSkill;
        [global::ProtoBuf.ProtoMember(7)]
		public int WeaponSkill { get { return this._WeaponSkill; } set { this._WeaponSkill = value; }}

        public override bool Equals(object obj)
        {
            // The as-cast gives null for a null argument or one of any other type, and that makes
            // the result false. Id is compared by string value.
            InventoryData other = obj as InventoryData;

            if(other != null && Id == other.Id && 
                Name == other.Name &&
                Type == other.Type &&
                Subtype == other.Subtype &&
                Value == other.Value &&
                FusionXp == other.FusionXp &&
                WeaponSkill == other.WeaponSkill)
                return true;
            
            return false;
        }
        
        public InventoryData()
        {
        }
        
        /// <summary>
        /// Copies each field in turn, so the argument must not be null. Strings are immutable, so
        /// the copy shares no mutable state with its source.
        /// </summary>
        public InventoryData(InventoryData inventoryData)
        {
            Id = inventoryData.Id;
            Name = inventoryData.Name;
            Type = inventoryData.Type;
            Subtype = inventoryData.Subtype;
            Value = inventoryData.Value;
            FusionXp = inventoryData.FusionXp;
            WeaponSkill = inventoryData.WeaponSkill;
        }
        
        public override int GetHashCode()
        {
            // Hashes on Id alone, which agrees with Equals because equal items share an Id. Id
            // must be non-null whenever this is called, for example when the item is used as a
            // dictionary key.
            return this.Id.GetHashCode();
        }
        
        public override string ToString()
        {
            return string.Format("ID: {0}, Name: {1}, Type: {2}, Subtype: {3}, Value: {4}, FusionXp: {5}, WeaponSkill: {6}", Id, Name, Type, Subtype, Value, FusionXp, WeaponSkill);
        }
        
        /// <summary>
        /// Stackable if either the Type or the Subtype matches, so a Memory subtype stacks whatever
        /// its Type. Currencies are amounts held in one entry.
        /// </summary>
        public bool IsStackable()
        {
            // The Type and Subtype checks are independent. For example, an item with Type Armor
            // and Subtype CompanionDice is stackable, and IsEquipment also returns true for it.
            return Type == (int)SAC.Shared.Enums.InventoryType.Resources || Type == (int)SAC.Shared.Enums.InventoryType.Currency || Type == (int)SAC.Shared.Enums.InventoryType.Consumable || Type == (int)SAC.Shared.Enums.InventoryType.Vote || Subtype == (int)SAC.Shared.Enums.InventorySubType.Memory || Subtype == (int)SAC.Shared.Enums.InventorySubType.CompanionDice;
        }
        
        public bool IsEquipment()
        {
            return Type == (int)SAC.Shared.Enums.InventoryType.Hands || Type == (int)SAC.Shared.Enums.InventoryType.Armor || Type == (int)SAC.Shared.Enums.InventoryType.Jewelry || Type == (int)SAC.Shared.Enums.InventoryType.Spirit;
        }
        
        /// <summary>
        /// Only Consumable and Resources qualify; Vote items stack but are not removed at zero.
        /// </summary>
        public bool IsRemovableIfEmpty()
        {
            // Currency stacks too but is not in this list, so an empty Currency entry is kept.
            return Type == (int)SAC.Shared.Enums.InventoryType.Consumable || Type == (int)SAC.Shared.Enums.InventoryType.Resources;
        }
        
        public bool IsDisplayedInInventory()
        {
            // A Memory item is hidden whatever its Type. Vote items stack, yet they never show
            // here.
            return Type != (int)SAC.Shared.Enums.InventoryType.Vote && Type != (int)SAC.Shared.Enums.InventoryType.Quest && Type != (int)SAC.Shared.Enums.InventoryType.Key && Subtype != (int)SAC.Shared.Enums.InventorySubType.Memory;
        }
	}
}
