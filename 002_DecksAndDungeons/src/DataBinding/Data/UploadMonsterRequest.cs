/*
 * Serializable request carrying party data text and an ID string in pixid; the parameterized
 * constructor defaults both to empty strings.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class UploadMonsterRequest:BaseSerializableData
	{
		public string PartyData;

		public string pixid;
		public UploadMonsterRequest()
		{
		}
		public UploadMonsterRequest(string _PartyData= "", string PIXID = "")
		{
			pixid = PIXID;
			PartyData = _PartyData;
		}
	}
}
