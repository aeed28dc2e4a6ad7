/*
 * Describes one stage as a protobuf-net contract whose tags run from 1 to 24 in declaration order.
 * It also implements IRequirementBalancingData and adds a helper that turns a serialized string
 * into a requirement list. Apart from that helper, the class holds only data and has no logic.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
	public class StageBalancingData : IBalancingData, IRequirementBalancingData
	{
		[ProtoMember(1)]
		public string NameId { get; set; }

		[ProtoMember(2)]
		public string LocaId { get; set; }

		/// <summary>
		/// protobuf-net stores enum members such as Difficulty, Objective, Environment and
		/// StageSize as their underlying numbers. Changing those enums' numeric values changes what
		/// stored stages read back as.
		/// </summary>
		[ProtoMember(3)]
		public ChapterDifficulty Difficulty { get; set; }

		[ProtoMember(4)]
		public int Chapter { get; set; }

		[ProtoMember(5)]
		public int StageLevel { get; set; }

		[ProtoMember(6)]
		public bool IgnoreWaveLevel { get; set; }

		[ProtoMember(7)]
		public List<string> Waves { get; set; }

		[ProtoMember(8)]
		public Dictionary<string, float> AttributeModifier { get; set; }

		/// <summary>
		/// MinNumberOfChest and MaxNumberOfChest are two independent ints. Nothing in this class
		/// keeps the minimum at or below the maximum.
		/// </summary>
		[ProtoMember(9)]
		public int MinNumberOfChest { get; set; }

		[ProtoMember(10)]
		public int MaxNumberOfChest { get; set; }

		[ProtoMember(11)]
		public Dictionary<string, int> VariableChest { get; set; }

		[ProtoMember(12)]
		public List<string> FixedChest { get; set; }

		[ProtoMember(13)]
		public int StaminaCost { get; set; }

		[ProtoMember(14)]
		public int Players { get; set; }

		[ProtoMember(15)]
		public int Chances { get; set; }

		[ProtoMember(16)]
		public ObjectiveType Objective { get; set; }

		[ProtoMember(17)]
		public List<Requirement> Requirement { get; set; }

		[ProtoMember(18)]
		public TerrainTileTheme Environment { get; set; }

		[ProtoMember(19)]
		public StageSize StageSize { get; set; }

		[ProtoMember(20)]
		public int TimeLimit { get; set; }

		[ProtoMember(21)]
		public Dictionary<int, float> ScoreForTime { get; set; }

		[ProtoMember(22)]
		public string StoryDialog { get; set; }

		[ProtoMember(23)]
		public int StageNumber { get; set; }

		[ProtoMember(24)]
		public bool IsLastStageOfChapter { get; set; }

		/// <summary>
		/// Hands the string to RequirementHelper and returns the result as is. The Requirement
		/// property keeps its old value until the caller assigns the list.
		/// </summary>
		public List<Requirement> DeserializeRequirementsFromString(string serialized)
		{
			return RequirementHelper.DeserializeRequirementFromString(serialized);
		}
	}
}
