/*
 * Carries the MasterID and PixID for a live service check-in; the parameterless constructor leaves
 * both null for the reader to fill.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class SubmitLiveServiceCheckInRequest : BaseSerializableData
	{
		public string MasterID;
		public string PixID;

		// Constructors
		public SubmitLiveServiceCheckInRequest()
		{
		}
		public SubmitLiveServiceCheckInRequest(string _masterID, string _pixID)
		{
			MasterID = _masterID;
			PixID = _pixID;
		}
	}
}
