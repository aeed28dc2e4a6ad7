using System;
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using SAC.Shared.BalancingData;

namespace SAC.Shared.Services
{
	/// <summary>
	/// Serves the balancing data of every type through the provider the caller handed in for it.
	/// </summary>
	public class SacBalancingDataService
	{
		private readonly Dictionary<Type, object> m_balancingDataProviders = new Dictionary<Type, object>();

		/// <summary>
		/// Sets the provider of one balancing type, replacing an earlier one.
		/// </summary>
		public void SetBalancingDataProvider<T>(IBalancingDataProvider<T> balancingDataProvider) where T : class, IBalancingData
		{
			m_balancingDataProviders[typeof(T)] = balancingDataProvider;
		}

		/// <summary>
		/// Null when no provider was handed in for this type.
		/// </summary>
		public IBalancingDataProvider<T> GetBalancingDataProvider<T>() where T : class, IBalancingData
		{
			object balancingDataProvider;
			m_balancingDataProviders.TryGetValue(typeof(T), out balancingDataProvider);
			return balancingDataProvider as IBalancingDataProvider<T>;
		}

		/// <summary>
		/// Null on a miss, a null id or no provider for this type.
		/// </summary>
		public T GetBalancingData<T>(string nameId) where T : class, IBalancingData
		{
			var balancingDataProvider = GetBalancingDataProvider<T>();
			if (balancingDataProvider == null || nameId == null)
				return null;

			return balancingDataProvider.GetBalancingData(nameId);
		}

		public bool TryGetBalancingData<T>(string nameId, out T data) where T : class, IBalancingData
		{
			data = GetBalancingData<T>(nameId);
			return data != null;
		}

		/// <summary>
		/// Null when no name has this database id.
		/// </summary>
		public string DatabaseIdToNameId(int databaseId)
		{
			var namesBalancingDataProvider = GetBalancingDataProvider<NamesBalancingData>();
			if (namesBalancingDataProvider == null)
				return null;

			var namesBalancingData = namesBalancingDataProvider.GetBalancingDataList().Find(names => names.DatabaseId == databaseId);
			return namesBalancingData == null ? null : namesBalancingData.NameId;
		}

		/// <summary>
		/// 0 when the name is unknown.
		/// </summary>
		public int NameIdToDatabaseId(string nameId)
		{
			NamesBalancingData namesBalancingData;
			return TryGetBalancingData(nameId, out namesBalancingData) ? namesBalancingData.DatabaseId : 0;
		}

		/// <summary>
		/// The tier with the highest DiamondsPurchased not above the diamonds; null below the lowest tier.
		/// </summary>
		public VIPBalancingData GetVipBalancingData(int diamonds)
		{
			VIPBalancingData vipBalancingData = null;
			var vipBalancingDataProvider = GetBalancingDataProvider<VIPBalancingData>();
			if (vipBalancingDataProvider == null)
				return null;

			foreach (var vipTier in vipBalancingDataProvider.GetBalancingDataList())
			{
				if (vipTier.DiamondsPurchased <= diamonds && (vipBalancingData == null || vipTier.DiamondsPurchased > vipBalancingData.DiamondsPurchased))
					vipBalancingData = vipTier;
			}

			return vipBalancingData;
		}

		/// <summary>
		/// The reward whose band from HighestRank to LowestRank holds the rank; null when none does.
		/// </summary>
		public DailyRankRewardBalancingData GetDailyRankRewardBalancingData(long rank)
		{
			var dailyRankRewardBalancingDataProvider = GetBalancingDataProvider<DailyRankRewardBalancingData>();
			if (dailyRankRewardBalancingDataProvider == null)
				return null;

			return dailyRankRewardBalancingDataProvider.GetBalancingDataList().Find(reward => reward.HighestRank <= rank && rank <= reward.LowestRank);
		}
	}
}
