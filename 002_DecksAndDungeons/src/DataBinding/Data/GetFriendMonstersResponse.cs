/*
 * Carries a response type and the FriendMonsterCont list returned for a friend-monster fetch.
 */
using Spring.DataBinding;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetFriendMonstersResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public List<FriendMonsterCont> friendmonsters;

		// Constructors
		public GetFriendMonstersResponse()
		{
			// Starts as an empty list rather than null.
			friendmonsters = new List<FriendMonsterCont>();
		}
	}
}
