/*
 * Request for asset information for a given store version string.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    using Enums;

    [ProtoContract()]
    public class AssetInfoRequestDTO : BaseRequestDTO
    {
        [ProtoMember(1)]
        public string StoreVersion { get; set; }
    }
}
