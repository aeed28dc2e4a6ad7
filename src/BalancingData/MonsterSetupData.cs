using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
	/// <summary>
	/// Defines which enemy is spawned in a specific encounter, how and with which chance
	/// </summary>
	[ProtoContract]
	public class MonsterSetupData
	{
		[ProtoMember(1)]
		public string UnitName { get; set; }

		[ProtoMember(2)]
		public SpawnType SpawnType { get; set; }

		/// <summary>
		/// A whole number; its scale and how it combines with other entries are decided by the
		/// spawning code.
		/// </summary>
		[ProtoMember(3)]
		public int SpawnChance { get; set; }

        //***********************
        //** Methods
        //***********************

		/// <summary>
		/// Copies the given src.
		/// </summary>
		/// <param name="src">Source.</param>
		public void CopyFrom(MonsterSetupData src)
		{
			UnitName = src.UnitName;
			SpawnType = src.SpawnType;
			SpawnChance = src.SpawnChance;
		}
	}
}
