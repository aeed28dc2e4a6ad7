/*
 * Protobuf status request with no fields beyond those it inherits.
 */
using ProtoBuf;

namespace SAC.Shared.DTO
{
    [ProtoContract]
    public class StatusRequestDTO : BaseRequestDTO
    {
    }
}
