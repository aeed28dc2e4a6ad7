/*
 * An empty protobuf-net response message that declares no members of its own.
 */
namespace SAC.Shared.DTO.Player
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class TutorialTaskFinishedResponseDto : BaseResponseDTO
    {
    }
}
