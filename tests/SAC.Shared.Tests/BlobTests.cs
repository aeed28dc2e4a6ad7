/*
 * Checks that inventory lists and other protobuf models come back unchanged through their
 * compressed blobs, and what a null blob gives back.
 */
using System.Collections.Generic;
using Chimera.Library.Components.DotNet;
using SAC.Shared.Helper;
using SAC.Shared.Models;
using Xunit;

namespace SAC.Shared.Tests
{
    public class BlobTests
    {
        [Fact]
        public void InventoryListRoundTripsThroughItsBlob()
        {
            var blobs = new Game().Blobs;
            var inventory = new List<InventoryData> { new InventoryData { Id = "1", Name = 1001, Type = 1, Subtype = 1, Value = 1, FusionXp = 30 } };

            Assert.Equal(inventory, blobs.ToInventoryList(blobs.ToInventoryBlob(inventory)));
            // For an inventory list, a null blob gives an empty list rather than null.
            Assert.Empty(blobs.ToInventoryList(null));
        }

        [Fact]
        public void DataRoundTripsThroughItsBlob()
        {
            // The helper gets the serializer and compression directly rather than through Game.
            var compression = new DataCompressionHelper(new ProtobufSerializer(), new GZipCompressionService());

            var blob = compression.ToBlob(new PlayerVipData { Diamonds = 250, RefillStaminaTimestamp = new List<long> { 1, 2 } });
            var data = compression.ToData<PlayerVipData>(blob);

            Assert.Equal(250, data.Diamonds);
            Assert.Equal(new List<long> { 1, 2 }, data.RefillStaminaTimestamp);
            // For a single object, a null blob gives null.
            Assert.Null(compression.ToData<PlayerVipData>(null));
        }
    }
}
