/*
 * Holds one friend monster as a pair of strings, PIXID and PayLoad.
 */
namespace DecksAndDungeons.DataBinding.GameData
{
	public class FriendMonsterCont
	{
		public string PIXID;
		public string PayLoad;

		public FriendMonsterCont()
		{}
	}
}
