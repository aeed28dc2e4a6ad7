/*
 * Parses versioned asset filenames of the form base_version.ext, and reads a CRC value from asset
 * bundle manifest text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace SAC.Shared.Helper
{
    public class AssetVersioningHelper
    {
        #region Constants

        #endregion

        #region Members

        /// <summary>
        /// Captures the digits after "CRC: ", matched case-insensitively.
        /// </summary>
        private static readonly Regex CrcPattern = new Regex("CRC: (\\d+)", RegexOptions.IgnoreCase);

        #endregion

        #region Methods

        /// <summary>
        /// Takes the text after the last underscore, drops the extension and parses it;
        /// "hero_12.png" gives 12, while a name without a numeric tail, such as "hero.png", gives
        /// 0.
        /// </summary>
        public static int GetVersionNumberFromAssetFilename(string versionizedAssetFilename)
        {
            var toReturn = 0;

            var splitName = new List<string>(versionizedAssetFilename.Split('_'));
            var extension = Path.GetExtension(versionizedAssetFilename);

            var lastPart = splitName[splitName.Count - 1];
            Int32.TryParse(String.IsNullOrEmpty(extension) ? lastPart : lastPart.Replace(extension, String.Empty), out toReturn);

            return toReturn;
        }

        public static string GetBaseNameFromAssetFilename(string versionizedAssetFilename)
        {
            var extension = Path.GetExtension(versionizedAssetFilename);
            var assetVersion = GetVersionNumberFromAssetFilename(versionizedAssetFilename);

            // Removes "_12" before the extension, so "hero_12.png" becomes "hero.png"; when the
            // version parsed as 0, the text "_0.png" is looked for instead.
            return versionizedAssetFilename.Replace("_" + assetVersion + extension, extension);
        }

        public static uint GetCrc32FromAssetBundleManifest(string assetBundleManifestContent)
        {
            uint toReturn = 0;

            var matches = CrcPattern.Matches(assetBundleManifestContent);

            if (matches.Count > 0)
            {
                UInt32.TryParse(matches[0].Groups[1].Value, out toReturn);
            }

            return toReturn;
        }

        #endregion
    }
}
