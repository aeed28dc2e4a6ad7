// Stand-in for the game framework's serializer: hands on to protobuf-net.
using System.IO;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace Chimera.Library.Components.DotNet
{
	public class ProtobufSerializer : ISerializer
	{
		public byte[] SerializeToBytes<T>(T data)
		{
			using (var stream = new MemoryStream())
			{
				Serializer.Serialize(stream, data);
				return stream.ToArray();
			}
		}

		public T Deserialize<T>(byte[] data)
		{
			using (var stream = new MemoryStream(data))
			{
				return Serializer.Deserialize<T>(stream);
			}
		}
	}
}
