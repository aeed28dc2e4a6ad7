/*
 * Converts objects to compressed byte blobs and back: ToBlob serializes then compresses, ToData
 * decompresses then deserializes, so both must share the same serializer and compression service,
 * applied in reverse order.
 */
using Chimera.Library.Components.Interfaces;

namespace SAC.Shared.Helper
{
    public class DataCompressionHelper
    {
        #region Constants

        #endregion

        #region Members

        private readonly ISerializer m_serializer;
        private readonly ICompressionService m_compression;

        #endregion

        #region Constructors

        public DataCompressionHelper(ISerializer serializer, ICompressionService compression)
        {
            this.m_serializer = serializer;
            this.m_compression = compression;
        }

        #endregion

        #region Methods

        public T ToData<T>(byte[] blob) where T : class
        {
            // A null blob yields null instead of reaching the decompressor.
            if (blob == null)
            {
                return null;
            }

            var uncompressedSerializedData = this.m_compression.Decompress(blob);
            var data = this.m_serializer.Deserialize<T>(uncompressedSerializedData);

            return data;
        }

        public byte[] ToBlob<T>(T data) where T : class
        {
            // Serialization comes first; compression is the outer layer, which ToData removes
            // first.
            var serializedData = this.m_serializer.SerializeToBytes(data);
            var toReturn = this.m_compression.Compress(serializedData);

            return toReturn;
        }

        #endregion
    }
}
