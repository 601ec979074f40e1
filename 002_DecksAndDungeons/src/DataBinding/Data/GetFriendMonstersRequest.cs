/*
 * Carries the PIXIDsToGet list for a friend-monster fetch; the parameterless constructor starts
 * the list empty.
 */
using Spring.DataBinding;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetFriendMonstersRequest : BaseSerializableData
	{
		public List<string> PIXIDsToGet;

		// Constructors
		public GetFriendMonstersRequest()
		{
			PIXIDsToGet = new List<string>();
		}
		
		public GetFriendMonstersRequest(List<string> _PIXIDsToGet)
		{
			// Keeps the caller's list reference rather than copying it.
			PIXIDsToGet = _PIXIDsToGet;
		}
	}
}
