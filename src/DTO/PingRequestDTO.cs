/*
 * An empty protobuf-net request message that declares no members of its own.
 */
namespace SAC.Shared.DTO
{
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class PingRequestDTO : BaseRequestDTO
    {
    }
}
