/*
 * Empty protobuf reply that carries no fields beyond those of its base type.
 */
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class EquipCharacterResponseDTO : BaseResponseDTO {}
}
