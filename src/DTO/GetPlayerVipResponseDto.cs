/*
 * Reply contract wrapping a single PlayerVipData value at tag 1.
 */
using ProtoBuf;
using SAC.Shared.Models;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetPlayerVipResponseDto : BaseResponseDTO
    {
        [ProtoMember(1)]
        public PlayerVipData VipData { get; set; }
    }
}
