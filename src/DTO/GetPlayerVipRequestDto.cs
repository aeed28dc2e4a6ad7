/*
 * Request contract asking for one account's VIP data by account id.
 */
using ProtoBuf;

namespace SAC.Shared.DTO {
    [ProtoContract]
    public class GetPlayerVipRequestDto: BaseRequestDTO
    {
        [ProtoMember(1)]
        public string AccountId { get; set; }
    }
}
