/*
 * Protobuf-serializable balancing data for one consumable item: its icon, localization keys,
 * inventory subtype, rarity, cooldown, sell value, impact names, target type and button sound.
 * Every property only reads or writes its backing field, so the class stores values and holds no
 * logic. Serialization depends only on the ProtoMember numbers and not on the order of
 * declaration. Tags 1 to 11 are each used once, in an order that differs from the order of the
 * properties.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using System.Collections.Generic;
    using Chimera.Library.Components.Interfaces;
    using SAC.Shared.Enums;

    [ProtoContract]
    public class ConsumablesBalancingData : IBalancingData, IItemBalancingData
    {
        string m_NameId;
        string m_IconName;
        string m_LocaIdent;
        string m_LocaDescIdent;
        InventorySubType m_SubType;
        int m_Rarity;
        float m_Cooldown;
        int m_SellValue;
        /// <summary>
        /// This field has no initializer, so Impacts stays null until something assigns it.
        /// </summary>
        List<string> m_Impacts;
        SkillTargetType m_TargetType;
        string m_ButtonSfxName;
        

        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public string IconName
        {
            get { return m_IconName; }
            set { m_IconName = value; }
        }
        /// <summary>
        /// Tag 7 sits between tags 2 and 3 in the source; moving a property does not change the
        /// data, but renumbering it would.
        /// </summary>
        [ProtoMember(7)]
        public string LocaIdent
        {
            get { return m_LocaIdent; }
            set { m_LocaIdent = value; }
        }
        [ProtoMember(10)]
        public string LocaDescIdent
        {
            get { return m_LocaDescIdent; }
            set { m_LocaDescIdent = value; }
        }
        [ProtoMember(3)]
        public InventorySubType SubType
        {
            get { return m_SubType; }
            set { m_SubType = value; }
        }
        [ProtoMember(4)]
        public int Rarity
        {
            get { return m_Rarity; }
            set { m_Rarity = value; }
        }
        [ProtoMember(5)]
        public float Cooldown
        {
            get { return m_Cooldown; }
            set { m_Cooldown = value; }
        } 
        [ProtoMember(6)]
        public int SellValue
        {
            get { return m_SellValue; }
            set { m_SellValue = value; }
        } 
        [ProtoMember(8)]
        public List<string> Impacts
        {
            get { return m_Impacts; }
            set { m_Impacts = value; }
        }
        [ProtoMember(9)]
        public SkillTargetType TargetType
        {
            get { return m_TargetType; }
            set { m_TargetType = value; }
        }
        /// <summary>
        /// Tag 11 is the highest in use, so a new member needs 12 or above.
        /// </summary>
        [ProtoMember(11)]
        public string ButtonSfxName
        {
            get { return m_ButtonSfxName; }
            set { m_ButtonSfxName = value; }
        }
        
    }
}
