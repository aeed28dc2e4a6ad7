using System.Collections.Generic;
using Chimera.Library.Components.DotNet;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.Helper;
using SAC.Shared.Services;

namespace SAC.Shared.Tests
{
    /// <summary>
    /// Joins the library's services as a client or server does, over balancing data a test hands in.
    /// </summary>
    internal class Game
    {
        public readonly SacBalancingDataService Balancing = new SacBalancingDataService();
        public readonly TimeSynchronizationServiceImpl Timing = new TimeSynchronizationServiceImpl();
        public readonly ILogger Logger = new StandardErrorLogger();

        /// <summary>
        /// The current Unix time, read once for the data a test makes; checks against it leave
        /// room for the seconds a test run takes.
        /// </summary>
        public static readonly long Now = new TimeSynchronizationServiceImpl().GetCurrentTimestamp();

        public Game With<T>(params T[] balancingData) where T : class, IBalancingData
        {
            Balancing.SetBalancingDataProvider(new ListBalancingDataProvider<T>(new List<T>(balancingData)));
            return this;
        }

        public RequirementService Requirements => new RequirementService(Balancing, Timing, Logger);
        public InventoryHelper Inventory => new InventoryHelper(Logger, Balancing);
        public LootService Loot => new LootService(Logger, Balancing, Requirements, Inventory);
        public ShopHelper Shop => new ShopHelper(Logger, Timing, Requirements, Balancing);
        public EventHelper Events => new EventHelper(Logger, Balancing, Timing, Requirements);
        public PvpHelper Pvp => new PvpHelper(Logger, Balancing, Timing, Inventory);
        public BattleHelper Battles => new BattleHelper(Loot, Inventory);
        public InventoryBlobHelper Blobs => new InventoryBlobHelper(new ProtobufSerializer(), new GZipCompressionService());
    }
}
