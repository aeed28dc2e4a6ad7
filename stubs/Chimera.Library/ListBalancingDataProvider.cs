// Stand-in for the game framework's balancing data provider: serves a list, found by NameId.
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;

namespace Chimera.Library.Components.DotNet
{
	public class ListBalancingDataProvider<T> : IBalancingDataProvider<T> where T : class, IBalancingData
	{
		private readonly List<T> m_balancingDataList;

		public ListBalancingDataProvider(List<T> balancingDataList)
		{
			m_balancingDataList = balancingDataList;
		}

		public T GetBalancingData(string nameId)
		{
			return nameId == null ? null : m_balancingDataList.Find(data => data.NameId == nameId);
		}

		public List<T> GetBalancingDataList()
		{
			return m_balancingDataList;
		}
	}
}
