/*
 * Parses chest content text, with entries split by ";" and each entry written as "lootName" or
 * "lootName,chance", into a list of ChestContent. DeserializeChestContentFromString cleans and
 * splits the whole text, then passes each entry to DeserializeSingleChestContentFromString. An
 * entry that comes back null is dropped, so a malformed entry is skipped without any error and the
 * rest still load.
 */
using System.Collections.Generic;
namespace SAC.Shared.BalancingData
{
    public class ChestContentHelper
    {
        public static List<ChestContent> DeserializeChestContentFromString(string serialized)
        {
            var result = new List<ChestContent>();

            // Line breaks are removed before splitting, so the source text can wrap across lines
            // without newline characters ending up inside a loot name or a chance.
            var serializedCleaned = serialized.Replace("\r", "").Replace("\n", "");

            var entries = serializedCleaned.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var entry in entries)
            {
                if (string.IsNullOrEmpty(entry))
                    continue;

                var newContent = DeserializeSingleChestContentFromString(entry);
                if (newContent != null)
                    result.Add(newContent);
            }

            return result;
        }
        /// <summary>
        /// Returns null unless the entry has one or two comma-separated parts and the chance, if
        /// given, is a number written with "." as the decimal separator.
        /// </summary>
        public static ChestContent DeserializeSingleChestContentFromString(string serialized)
        {
            var result = new ChestContent();
            var entries = serialized.Trim().Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            // For example, "Sword,0.5" gives two parts and is accepted, "Sword,0,5" gives three
            // parts and returns null, and "," gives zero parts because empty pieces are removed.
            if (entries.Length <= 0 || entries.Length >= 3)
                return null;

            if (entries.Length > 0)
                result.LootName = entries[0];
            else
                result.LootName = "";

            // An entry with no chance part gets a Chance of 0.
            if (entries.Length > 1)
            {
                float chance;
                if (!float.TryParse(entries[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out chance))
                    return null;
                result.Chance = chance;
            }
            else
                result.Chance = 0;

            return result;
        }
    }
}
