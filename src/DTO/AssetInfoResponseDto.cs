/*
 * Returns downloadable asset info keyed by string together with an accumulated size, and renders
 * itself as readable text.
 */
namespace SAC.Shared.DTO
{
    using System.Collections.Generic;
    using SAC.Shared.Models;
    using ProtoBuf;
    using System.Text;
    using Enums;

    [ProtoContract()]
    public class AssetInfoResponseDTO : BaseResponseDTO
    {
        [ProtoMember(1)]
        public Dictionary<string, DownloadableAssetInfo> AssetFilesMap { get; set; }
        [ProtoMember(2)]
        public long AccumulatedSize { get; set; }

        /// <summary>
        /// Writes the Result line first, then one "key =&gt; value" line per map entry in the
        /// dictionary's enumeration order; a null map gives just the Result line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Result: {0}", Result).AppendLine();
            if (AssetFilesMap != null)
            {
                foreach (KeyValuePair<string, DownloadableAssetInfo> kvp in AssetFilesMap)
                {
                    builder.AppendLine(string.Format("{0} => {1}", kvp.Key, kvp.Value));
                }
            }
            return builder.ToString();
        }
    }
}
