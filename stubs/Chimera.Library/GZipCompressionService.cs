// Stand-in for the game framework's compression service: hands on to GZipStream.
using System.IO;
using System.IO.Compression;
using Chimera.Library.Components.Interfaces;

namespace Chimera.Library.Components.DotNet
{
	public class GZipCompressionService : ICompressionService
	{
		public byte[] Compress(byte[] data)
		{
			using (var output = new MemoryStream())
			{
				using (var gzip = new GZipStream(output, CompressionMode.Compress))
				{
					gzip.Write(data, 0, data.Length);
				}
				return output.ToArray();
			}
		}

		public byte[] Decompress(byte[] data)
		{
			using (var gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
			using (var output = new MemoryStream())
			{
				gzip.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
