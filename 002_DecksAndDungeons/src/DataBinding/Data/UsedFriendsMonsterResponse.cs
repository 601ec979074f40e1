/*
 * Carries only a response type, which its worker writes as a 32-bit int.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class UsedFriendsMonsterResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;

		// Constructors
		public UsedFriendsMonsterResponse()
		{}
	}
}
