using System;

namespace SAC.Shared.Services
{
	/// <summary>
	/// Timestamps are Unix seconds, UTC.
	/// </summary>
	public class TimeSynchronizationServiceImpl
	{
		public long GetCurrentTimestamp()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		public DateTime GetPresentTime()
		{
			return GetDateTimeFromTimestamp(GetCurrentTimestamp());
		}

		/// <summary>
		/// Reads any DateTime as UTC, whatever its Kind.
		/// </summary>
		public long GetTimestamp(DateTime dateTime)
		{
			return new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc)).ToUnixTimeSeconds();
		}

		public DateTime GetDateTimeFromTimestamp(long timestamp)
		{
			return DateTimeOffset.FromUnixTimeSeconds(timestamp).UtcDateTime;
		}

		/// <summary>
		/// Whole days from one time to the other.
		/// </summary>
		public int GetDifferenceInDays(DateTime from, DateTime to)
		{
			return (int)(to - from).TotalDays;
		}
	}
}
