/*
 * Protobuf request recording, for one account and character, the identifier of the story step just
 * finished, as a string.
 */
using ProtoBuf;

namespace SAC.Shared.DTO.Story
{
    [ProtoContract]
    public class SetStoryProgressRequestDto : BaseRequestDTO
    {
        #region Properties

        [ProtoMember(1)]
        public string AccountId { get; set; }

        [ProtoMember(2)]
        public string CharacterId { get; set; }

        [ProtoMember(3)]
        public string LastStoryStepFinished { get; set; }

        #endregion
    }
}
