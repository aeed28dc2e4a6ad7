/*
 * Request carrying a store version and a secret string, registered on the request base as tag 120.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;

    [ProtoContract()]
    public class AssetInfoReloadRequestDTO : BaseRequestDTO
    {
        [ProtoMember(1)]
        public string StoreVersion { get; set; }
        [ProtoMember(2)]
        public string Secret { get; set; }
    }
}
