/*
 * Result codes stored in a byte. None is 0 and Success is 7, so a nonzero value alone does not
 * mean success.
 */
namespace SAC.Shared.Enums
{
	public enum RESTResultEnum : byte
	{
		None,
		Timeout,
		TokenExpired,
		ApiVersionExpired,
		DataNotFound,
		DatabaseError,
		SignatureError,
		Success,
		BalancingError,
		InvalidToken,
		BalancingVersionExpired,
		TimestampExpired,
		PvpDisabled,
		Fail,
		Maintenance,
		ForcedUpdate,
	}
}
