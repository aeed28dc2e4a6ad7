/*
 * Declares a protobuf contract with no members, so it serializes as an empty message.
 */
using ProtoBuf;

namespace SAC.Shared.Models
{
	[global::ProtoBuf.ProtoContract]
    public class LootData
    {
	}
}
