/*
 * Protobuf request in which an account declines the friends listed by id in FriendIds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.DTO.Friend
{
	[ProtoContract]
	public class DeclineFriendRequestDto : BaseRequestDTO
	{
		[ProtoMember(1)]
		public String AccountId { get; set; }

		[ProtoMember(2)]
		public List<String> FriendIds { get; set; }
	}
}
