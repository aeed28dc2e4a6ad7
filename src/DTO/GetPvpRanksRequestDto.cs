/*
 * Request contract listing account and character id pairs whose PvP ranks are wanted.
 */
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetPvpRanksRequestDto : BaseRequestDTO
    {
        [ProtoMember(1)]
        public List<KeyValuePair<string, string>> AccountAndCharacter { get; set; }
    }
}
