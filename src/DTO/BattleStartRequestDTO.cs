/*
 * Protobuf request opening a battle on a stage for one character, with difficulty, blitz amount,
 * dungeon id and a string-keyed map of other players' characters.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SAC.Shared.Enums;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class BattleStartRequestDTO : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public String Stage { get; set; }

		[ProtoMember(3)]
		public String CharacterId { get; set; }

		/// <summary>
		/// Serialized as repeated key/value entries, so an empty map and a null map both send no
		/// entries.
		/// </summary>
		[ProtoMember(4)]
		public Dictionary<String, String> CharactersOfOtherPlayers { get; set; }

		[ProtoMember(5)]
		public ChapterDifficulty Difficulty { get; set; }

		[ProtoMember(6)]
		public Int32 BlitzAmount { get; set; }

		[ProtoMember(7)]
		public String DungeonNameId { get; set; }
	}
}
