/*
 * Pairs an account with its list of characters. It carries no protobuf attributes, and both
 * members start as null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Models
{
	public class PlayerProfileData
    {
		private AccountData _Account = null;

		public AccountData Account { get { return this._Account; } set { this._Account = value; }}

		private List<CharacterData> _Characters = null;

		public List<CharacterData> Characters { get { return this._Characters; } set { this._Characters = value; }}

	}
}
