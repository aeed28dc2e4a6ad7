/*
 * Stores one dungeon's protobuf-serialized balancing data, with six difficulty tiers kept as flat
 * numbered field groups of loot previews, unlock level and stages. GetDungeonDifficultySettings
 * regroups those fields into DungeonDifficultySetting objects keyed 1 to 6. It copies the
 * dungeon's NameId and its single Chances value into every tier. Requirement strings are parsed by
 * RequirementHelper.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;
using SAC.Shared.BalancingData;

namespace SAC.Shared.BalancingData
{
	/// <summary>
	/// Has no protobuf attributes; GetDungeonDifficultySettings fills it from
	/// DungeonBalancingData's numbered fields.
	/// </summary>
	public class DungeonDifficultySetting
	{
		public string DungeonNameId { get; set; }

		public Dictionary<string, string> LootPreviews { get; set; }
		public int UnlockLevel { get; set; }
		public int DungeonChances { get; set; }
		public List<string> Stages { get; set; }
		public int Difficulty { get; set; }
	}


	[ProtoContract]
    public class DungeonBalancingData : IBalancingData, IRequirementBalancingData
    {
        [ProtoMember(1)]
        public string NameId { get; set; }

		/// <summary>
		/// One value shared by all tiers: every setting returned by GetDungeonDifficultySettings
		/// gets it as DungeonChances.
		/// </summary>
		[ProtoMember(2)]
		public int Chances { get; set; }
		/// <summary>
		/// Tag 3 is not read by GetDungeonDifficultySettings; tier previews come from LootPreviews1
		/// to LootPreviews6 instead.
		/// </summary>
		[ProtoMember(3)]
		public List<string> DungeonLootPreviews { get; set; } 

		[ProtoMember(4)]
		public List<Requirement> Requirement { get; set; }

		/// <summary>
		/// Tags 5 to 22 form six groups of three (previews, unlock level, stages), one group per
		/// difficulty; suffix N feeds the tier keyed N.
		/// </summary>
		[ProtoMember(5)]
		public Dictionary<string,string> LootPreviews1 { get; set; }
		[ProtoMember(6)]
		public int UnlockLevel1 { get; set; }
		[ProtoMember(7)]
		public List<string> Stages1 { get; set; }
		[ProtoMember(8)]
		public Dictionary<string,string> LootPreviews2{ get; set; }
		[ProtoMember(9)]
		public int UnlockLevel2 { get; set; }
		[ProtoMember(10)]
		public List<string> Stages2 { get; set; }
		[ProtoMember(11)]
		public Dictionary<string,string> LootPreviews3 { get; set; }
		[ProtoMember(12)]
		public int UnlockLevel3 { get; set; }
		[ProtoMember(13)]
		public List<string> Stages3 { get; set; }
		[ProtoMember(14)]
		public Dictionary<string,string> LootPreviews4{ get; set; }
		[ProtoMember(15)]
		public int UnlockLevel4 { get; set; }
		[ProtoMember(16)]
		public List<string> Stages4 { get; set; }
		[ProtoMember(17)]
		public Dictionary<string,string> LootPreviews5 { get; set; }
		[ProtoMember(18)]
		public int UnlockLevel5 { get; set; }
		[ProtoMember(19)]
		public List<string> Stages5 { get; set; }
		[ProtoMember(20)]
		public Dictionary<string,string> LootPreviews6 { get; set; }
		[ProtoMember(21)]
		public int UnlockLevel6 { get; set; }
		[ProtoMember(22)]
		public List<string> Stages6 { get; set; }

        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }

	    /// <summary>
	    /// Builds a new dictionary on every call with keys 1 to 6, and each value's Difficulty
	    /// equals its key. Lists and dictionaries are assigned by reference, so editing a tier's
	    /// Stages or LootPreviews changes this record's StagesN or LootPreviewsN, and null fields
	    /// stay null. For example, tier 2 gets LootPreviews2, UnlockLevel2 and Stages2.
	    /// </summary>
	    public Dictionary<int, DungeonDifficultySetting> GetDungeonDifficultySettings()
	    {
		   
		    Dictionary<int, DungeonDifficultySetting> result = new Dictionary<int, DungeonDifficultySetting>()
	        {
		        {
			        1, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews1,
						UnlockLevel = UnlockLevel1,
						DungeonChances = Chances,
						Stages = Stages1,
						Difficulty = 1

					}
		        },
				{
			        2, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews2,
						UnlockLevel = UnlockLevel2,
						DungeonChances = Chances,
						Stages = Stages2,
				        Difficulty = 2

					}
		        },
				{
			        3, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews3,
						UnlockLevel = UnlockLevel3,
						DungeonChances = Chances,
						Stages = Stages3,
				        Difficulty = 3

					}
		        },
				{
			        4, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews4,
						UnlockLevel = UnlockLevel4,
						DungeonChances = Chances,
						Stages = Stages4,
				        Difficulty = 4

					}
		        },
				{
			        5, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews5,
						UnlockLevel = UnlockLevel5,
						DungeonChances = Chances,
						Stages = Stages5,
				        Difficulty = 5

					}
		        },
				{
			        6, new DungeonDifficultySetting()
			        {
				        DungeonNameId = NameId,
						LootPreviews = LootPreviews6,
						UnlockLevel = UnlockLevel6,
						DungeonChances = Chances,
						Stages = Stages6,
				        Difficulty = 6

					}
		        },
	        };

		    return result;

	    }
	}
}
