/*
 * Carries a PIXID and a PayLoad string for uploading one friend monster.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class UploadFriendMonsterRequest : BaseSerializableData
	{
		public string PIXID;
		public string PayLoad;

		// Constructors
		public UploadFriendMonsterRequest()
		{}
	}
}
