/*
 * Bundles what a unit's attributes are built from: its name, level, equipped item, skill and
 * spirit ids by slot, its full inventory and a monster flag.
 */
using System.Collections.Generic;
using SAC.Shared.Enums;
using SAC.Shared.Models;

namespace SAC.Shared.Services.UnitAttributeSystem
{
    /// <summary>
    /// What a UnitAttributeSystem is built from: the unit, its level and what it has equipped.
    /// </summary>
    public class CharacterSetupElement
    {
        public string m_UnitName;
        public int m_UnitLevel;
        public Dictionary<InventorySubType, string> m_EquippedItems;
        public Dictionary<SkillSlot, string> m_EquippedSkills;
        public Dictionary<SpiritSlot, string> m_EquippedSpirits;
        public List<InventoryData> m_FullInventory;
        public bool m_IsMonster;

        /// <summary>
        /// The dictionaries and list are stored as passed, not copied, so later changes by the
        /// caller show through the public fields.
        /// </summary>
        public CharacterSetupElement(string unitName, int unitLevel, Dictionary<InventorySubType, string> equippedItems, Dictionary<SkillSlot, string> equippedSkills, Dictionary<SpiritSlot, string> equippedSpirits, List<InventoryData> fullInventory, bool isMonster)
        {
            m_UnitName = unitName;
            m_UnitLevel = unitLevel;
            m_EquippedItems = equippedItems;
            m_EquippedSkills = equippedSkills;
            m_EquippedSpirits = equippedSpirits;
            m_FullInventory = fullInventory;
            m_IsMonster = isMonster;
        }
    }
}
