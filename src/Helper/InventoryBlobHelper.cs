/*
 * Converts an inventory list into a serialized, compressed blob and back; a blob round-trips only
 * with the same serializer and compression service on both sides.
 */
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Models;

namespace SAC.Shared.Helper
{
	public class InventoryBlobHelper
	{
		private readonly ISerializer m_serializer;
		private readonly ICompressionService m_compression;

		public InventoryBlobHelper(ISerializer serializer, ICompressionService compression)
		{
   m_serializer = serializer;
   m_compression = compression;
		}

		public System.Collections.Generic.List<InventoryData> ToInventoryList(byte[] inventoryBlob)
		{
			// A null blob stands for an empty inventory and yields a new empty list without
			// calling the services.
			if (null == inventoryBlob)
				return new System.Collections.Generic.List<InventoryData>();
			byte[] decompressedInventoryBlob = m_compression.Decompress(inventoryBlob);
			var inventoryList = m_serializer.Deserialize<System.Collections.Generic.List<InventoryData>>(decompressedInventoryBlob);
			return inventoryList;
		}


		/// <summary>
		/// Serializes first, then compresses; ToInventoryList undoes these steps in reverse order.
		/// </summary>
		public byte[] ToInventoryBlob(System.Collections.Generic.List<InventoryData> inventoryList)
		{
			byte[] rawInventoryBlob = m_serializer.SerializeToBytes(inventoryList);
			byte[] inventoryBlob = m_compression.Compress(rawInventoryBlob);
			return inventoryBlob;
		}
	}
}
