/*
 * Holds the balancing values for one special offer as a protobuf-net contract, so each property is
 * stored under the numeric tag in its ProtoMember attribute, not under its name or position. The
 * only behaviour is a helper that builds a requirement list from a string.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
	public class SpecialOfferBalancingData : IBalancingData
	{
		/// <summary>
		/// The tags fix the stored layout, not the declaration order. Here 21 and 20 sit between 2
		/// and 4. Renumbering any tag stops data already written from reading back into that
		/// property.
		/// </summary>
		[ProtoMember(1)]
		public string NameId { get; set; }

		[ProtoMember(2)]
		public int AllowedTimesOfPurchase { get; set; }

		[ProtoMember(21)]
		public bool IsUpsightSO { get; set; }

		[ProtoMember(3)]
		public List<Requirement> DisplayRequirements { get; set; }

		[ProtoMember(20)]
		public string PartOfSeries { get; set; }

		[ProtoMember(4)]
		public bool CharacterBound { get; set; }

		[ProtoMember(5)]
		public int DurationInMinutes { get; set; }

		[ProtoMember(6)]
		public long DisplayStartTimestamp { get; set; }

		[ProtoMember(7)]
		public long DisplayEndTimestamp { get; set; }

		[ProtoMember(8)]
		public int DisplayPrio { get; set; }

		[ProtoMember(18)]
		public int MinLevelRange { get; set; }

		[ProtoMember(19)]
		public int MaxLevelRange { get; set; }

		[ProtoMember(9)]
		public Dictionary<int, string> ContentSlots { get; set; }

		[ProtoMember(10)]
		public Dictionary<int, string> IconSlots { get; set; }

		[ProtoMember(12)]
		public string CampOfferIconName { get; set; }

		[ProtoMember(13)]
		public string BackgroundArtworkName { get; set; }

		[ProtoMember(17)]
		public string ButtonSpriteName { get; set; }

		[ProtoMember(14)]
		public string LocaHeaderIdent { get; set; }

		[ProtoMember(15)]
		public string LocaDescIdent { get; set; }

		[ProtoMember(16)]
		public string LocaButtonIdent { get; set; }

		/// <summary>
		/// Forwards the string to RequirementHelper and returns the new list without assigning it
		/// to DisplayRequirements, so storing it is left to the caller.
		/// </summary>
		public List<Requirement> DeserializeDisplayRequirementsFromString(string serialized)
		{
			return RequirementHelper.DeserializeRequirementFromString(serialized);
		}
	}
}
