/*
 * Parses monster spawn setups from text: entries separated by ';', each holding up to three
 * ','-separated fields (unit name, spawn type, spawn chance). The list method splits the text and
 * passes each entry to the single-entry method, keeping only non-null results.
 */
using ProtoBuf;
using SAC.Shared.Enums;
using System.Collections.Generic;

namespace SAC.Shared.BalancingData
{
    public class MonsterSetupDataHelper
    {
        public static List<MonsterSetupData> DeserializeMonsterSetupDataFromString(string serialized)
        {
            List<MonsterSetupData> list = new List<MonsterSetupData>();
            // Line breaks are removed first, so one entry may span several lines of the source
            // text without its fields being split apart.
            serialized = serialized.Replace("\r", "").Replace("\n", "");
            string[] entries = serialized.Split(new char[]
            {
                ';'
            }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < entries.Length; i++)
            {
                string entry = entries[i];
                MonsterSetupData monsterSetupData;
                if (string.IsNullOrEmpty(entry))
                {
                    continue;
                }
                // An entry made only of spaces survives the split, trims to nothing and comes back
                // null, so it is skipped.
                monsterSetupData = MonsterSetupDataHelper.DeserializeSingleMonsterSetupDataFromString(entry);
                if (monsterSetupData != null)
                {
                    list.Add(monsterSetupData);
                }
            }
            return list;
        }

        public static MonsterSetupData DeserializeSingleMonsterSetupDataFromString(string serialized)
        {
            MonsterSetupData monsterSetupData = new MonsterSetupData();
            string[] fields = serialized.Trim().Split(new char[]
            {
                ','
            }, System.StringSplitOptions.RemoveEmptyEntries);
            // An entry with four or more fields returns null and is dropped. Empty fields are
            // removed before this count, so "Orc,,30" has two fields: "30" goes to SpawnType,
            // which Enum.Parse accepts as a number, and SpawnChance becomes 0.
            if (fields.Length <= 0 || fields.Length >= 4)
            {
                return null;
            }
            if (fields.Length > 0)
            {
                monsterSetupData.UnitName = fields[0].Trim();
            }
            else
            {
                monsterSetupData.UnitName = string.Empty;
            }
            if (fields.Length > 1)
            {
                // Matches the enum name case-insensitively; an unknown name throws
                // ArgumentException, which ends the whole list parse.
                monsterSetupData.SpawnType = (SpawnType)System.Enum.Parse(typeof(SpawnType), fields[1].Trim(), true);
            }
            else
            {
                monsterSetupData.SpawnType = SpawnType.None;
            }
            if (fields.Length > 2)
            {
                // Parsed with the current culture; text that is not an integer throws
                // FormatException.
                monsterSetupData.SpawnChance = int.Parse(fields[2]);
            }
            else
            {
                monsterSetupData.SpawnChance = 0;
            }
            return monsterSetupData;
        }
    }
}
