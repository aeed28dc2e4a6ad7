// Stand-in for the game framework's interfaces, which can't be had here: only the members the shared code calls.
using System;
using System.Collections.Generic;

namespace Chimera.Library.Components.Interfaces
{
	public interface ILogger
	{
		void Error(object message);

		void Error(Type source, object message);

		void ErrorFormat(string format, params object[] args);
	}

	/// <summary>
	/// One entry of balancing data, found by its NameId.
	/// </summary>
	public interface IBalancingData
	{
		string NameId { get; set; }
	}

	public interface IBalancingDataProvider<T>
	{
		/// <summary>
		/// Null for an unknown or null id.
		/// </summary>
		T GetBalancingData(string nameId);

		List<T> GetBalancingDataList();
	}

	public interface ISerializer
	{
		byte[] SerializeToBytes<T>(T data);

		T Deserialize<T>(byte[] data);
	}

	public interface ICompressionService
	{
		byte[] Compress(byte[] data);

		byte[] Decompress(byte[] data);
	}
}
