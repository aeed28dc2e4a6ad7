/*
 * Holds one protobuf-serialized chest record that also serves item and requirement lookups. Its
 * icon and localization identifiers both echo NameId, and requirement strings are parsed through
 * RequirementHelper.
 */
using System.Collections.Generic;
using Chimera.Library.Components.Interfaces;
using ProtoBuf;

namespace SAC.Shared.BalancingData
{
	[ProtoContract]
	public class ChestBalancingData : IBalancingData, IItemBalancingData, IRequirementBalancingData
	{
		[ProtoMember(1)]
		public string NameId { get; set; }

		[ProtoMember(2)] 
		public Dictionary<string, int> ChestContent { get; set; }

		[ProtoMember(5)]
		public List<Requirement> Requirement { get; set; }

		[ProtoMember(3)]
		public int Rarity { get; set; }

		[ProtoMember(4)]
		public int SellValue { get; set; }

		/// <summary>
		/// Not serialized: the getter returns NameId and the empty setter drops any assigned value,
		/// as LocaIdent does below.
		/// </summary>
		public string IconName { get { return NameId; } set { } }
		public string LocaIdent { get { return NameId; } set { } }


        public List<Requirement> DeserializeRequirementFromString(string serialized)
        {
            return RequirementHelper.DeserializeRequirementFromString(serialized);
        }
    }
}
