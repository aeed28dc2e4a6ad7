/*
 * Protobuf request naming account and character id pairs to fetch, plus the caller's account id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO
{
	[ProtoContract]
	public class CharactersRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public List<KeyValuePair<String, String>> AccountAndCharacter { get; set; }

		[ProtoMember(2)]
		public String AccountId { get; set; }
	}
}
