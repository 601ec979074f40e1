/*
 * Serializable reply to an upload, holding a status code set by the constructor and an event ID
 * left at 0 unless assigned.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class UploadMonsterResponse:BaseSerializableData
	{
		public DecksServerResponseType responsetype;
		public int CurrentEventID;
		public UploadMonsterResponse()
		{
		}
		public UploadMonsterResponse(DecksServerResponseType result)
		{
			responsetype = result;
		}
	}
}
