/*
 * Holds one terrain effect's settings as a protobuf-net contract with tags 1 to 11 and no logic of
 * its own.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
	public class TerrainEffectBalancingData : IBalancingData
	{
		[ProtoMember(1)] public string NameId { get; set; }

		[ProtoMember(2)] public List<string> Impacts { get; set; }

		[ProtoMember(3)] public bool EffectToMonster { get; set; }

		[ProtoMember(4)] public float RadiusOfEffect { get; set; }

		[ProtoMember(5)] public float EffectDuration { get; set; }

		[ProtoMember(6)] public float EffectUpdateInterval { get; set; }

		/// <summary>
		/// Trap, RadiusOfTrigger and TrapLifeTime are independent fields. Nothing here ties the
		/// trigger radius or lifetime to Trap being set.
		/// </summary>
		[ProtoMember(7)] public bool Trap { get; set; }

		[ProtoMember(8)] public float RadiusOfTrigger { get; set; }

		[ProtoMember(9)] public float TrapLifeTime { get; set; }

		[ProtoMember(10)] public bool EffectSingleApply { get; set; }

		/// <summary>
		/// protobuf-net matches this property by tag 11, so renaming it keeps stored data readable,
		/// while changing the tag does not.
		/// </summary>
		[ProtoMember(11)] public float PlacemedForwardDistance { get; set; }
	}
}
