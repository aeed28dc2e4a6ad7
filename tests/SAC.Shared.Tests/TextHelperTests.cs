/*
 * Checks the text helpers: version suffixes in asset file names, reading the CRC from a bundle
 * manifest, URL encoding and random ID length.
 */
using System.Linq;
using SAC.Shared.Helper;
using Xunit;

namespace SAC.Shared.Tests
{
    public class TextHelperTests
    {
        [Fact]
        public void AssetNamesCarryTheirVersion()
        {
            // The number after the last underscore, before any extension, is the version; a name
            // without it yields 0, and the base name drops the suffix.
            Assert.Equal(12, AssetVersioningHelper.GetVersionNumberFromAssetFilename("hero_idle_12.png"));
            Assert.Equal(0, AssetVersioningHelper.GetVersionNumberFromAssetFilename("hero.png"));
            Assert.Equal(7, AssetVersioningHelper.GetVersionNumberFromAssetFilename("bundle_7"));
            Assert.Equal("hero_idle.png", AssetVersioningHelper.GetBaseNameFromAssetFilename("hero_idle_12.png"));
            Assert.Equal("hero.png", AssetVersioningHelper.GetBaseNameFromAssetFilename("hero.png"));
        }

        [Fact]
        public void ManifestCrcIsItsFirstCrcNumber()
        {
            // Only the first CRC line counts, whatever its case; a manifest without one, or a
            // value too big for a uint, gives 0.
            Assert.Equal(3735928559u, AssetVersioningHelper.GetCrc32FromAssetBundleManifest("ManifestFileVersion: 0\ncrc: 3735928559\nCRC: 12"));
            Assert.Equal(0u, AssetVersioningHelper.GetCrc32FromAssetBundleManifest("ManifestFileVersion: 0"));
            Assert.Equal(0u, AssetVersioningHelper.GetCrc32FromAssetBundleManifest("CRC: 99999999999"));
        }

        [Fact]
        public void UrlEncodingKeepsUnreservedCharactersAndEscapesUtf8Bytes()
        {
            Assert.Equal("a-Z_0.~%20%2F%3A%26", HttpHelper.UrlEncode("a-Z_0.~ /:&"));
            // Passing true keeps slashes and colons unescaped, but a question mark is still
            // escaped.
            Assert.Equal("path/to:file%3F", HttpHelper.UrlEncode("path/to:file?", true));
            // Non-ASCII text is escaped byte by byte in UTF-8: é as two bytes, € as three.
            Assert.Equal("caf%C3%A9%E2%82%AC", HttpHelper.UrlEncode("café€"));
        }

        [Fact]
        public void UuidsHaveTheAskedLengthAndDiffer()
        {
            var uuids = Enumerable.Range(0, 20).Select(i => UuidHelper.CreateUuId(16)).ToList();

            Assert.All(uuids, uuid => Assert.Equal(16, uuid.Length));
            // Twenty IDs must all differ, and a length of 0 gives an empty string.
            Assert.Equal(20, uuids.Distinct().Count());
            Assert.Equal("", UuidHelper.CreateUuId(0));
        }
    }
}
