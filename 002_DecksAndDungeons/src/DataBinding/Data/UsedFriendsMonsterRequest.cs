/*
 * Carries a FriendPIXID and a PayLoad string, which its worker writes in that order.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class UsedFriendsMonsterRequest : BaseSerializableData
	{
		public string FriendPIXID;
		public string PayLoad;

		// Constructors
		public UsedFriendsMonsterRequest()
		{}
	}
}
