/*
 * Protobuf reply with no fields of its own beyond the inherited base.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Story
{
    [ProtoContract]
    public class SetStoryProgressResponseDto : BaseResponseDTO
    {
        #region Properties

        #endregion
    }
}
