/*
 * Empty reply; the inherited Result field alone reports the outcome.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;

    [ProtoContract()]
    public class AssetInfoReloadResponseDTO : BaseResponseDTO
    {
    }
}
