using System.Collections.Generic;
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
        }
    }
}
