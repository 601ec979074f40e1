/*
 * Carries only a response type. The second constructor sets it directly, while the parameterless
 * one leaves the enum at its default.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class UploadFriendMonsterResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;

		// Constructors
		public UploadFriendMonsterResponse()
		{}
		public UploadFriendMonsterResponse(DecksServerResponseType _responseType)
		{
			responseType = _responseType;
		}
	}
}
