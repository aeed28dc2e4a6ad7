namespace SAC.Shared.Interfaces
{
	/// <summary>
	/// Marks data that is updated on its own, such as messages and friends.
	/// </summary>
	public interface IAutoUpdatableData
	{
	}
}
