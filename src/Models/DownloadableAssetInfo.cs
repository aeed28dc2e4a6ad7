/*
 * Describes one downloadable asset file by versioned file name, version number, hash, CRC-32 and
 * size, marked for both [Serializable] and protobuf-net with tags spaced by ten.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [Serializable]
    [ProtoContract]
    public class DownloadableAssetInfo
    {
        private string versionizedFileName;

        private int versionNumber;

        private string hash;

        /// <summary>
        /// Unsigned, so a full 32-bit CRC value fits without turning negative.
        /// </summary>
        private uint crc32;

        private long size;

        [ProtoMember(10)]
        public string VersionizedFileName
        {
            get => versionizedFileName;
            set => versionizedFileName = value;
        }

        [ProtoMember(20)]
        public int VersionNumber
        {
            get => versionNumber;
            set => versionNumber = value;
        }

        [ProtoMember(30)]
        public string Hash
        {
            get => hash;
            set => hash = value;
        }

        [ProtoMember(40)]
        public uint Crc32
        {
            get => crc32;
            set => crc32 = value;
        }

        [ProtoMember(50)]
        public long Size
        {
            get => size;
            set => size = value;
        }

        /// <summary>
        /// Builds a short description from name, version and CRC only; for example name a.bin,
        /// version 3 and Crc32 1234 give "a.bin, Version: 3, CRC32: 1234", with the CRC printed in
        /// decimal and Hash and Size left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, Version: {1}, CRC32: {2}", VersionizedFileName, VersionNumber, Crc32);
        }
    }
}
