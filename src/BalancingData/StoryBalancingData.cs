/*
 * Holds the data for one story dialog entry as a protobuf-net contract with tags 1 to 8, and has
 * no behaviour of its own.
 */
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
	public class StoryBalancingData : IBalancingData
	{
		[ProtoMember(1)]
		public string NameId { get; set; }

		[ProtoMember(2)]
		public string DialogNameId { get; set; }

		[ProtoMember(3)]
		public int DialogStepPosition { get; set; }

		[ProtoMember(4)]
		public string IconName { get; set; }

		/// <summary>
		/// Stored as the DialogPositionType value's number, so changing that enum's values changes
		/// how saved entries read back.
		/// </summary>
		[ProtoMember(5)]
		public Enums.DialogPositionType ScreenPosition { get; set; }

		[ProtoMember(6)]
		public string DialogTextLocaId { get; set; }

		[ProtoMember(7)]
		public string CharacterLocaId { get; set; }

		[ProtoMember(8)]
		public int DialogOrderNumber { get; set; }
	}
}
