/*
 * Carries only MyPixID, which GetSharedMnstRecsRequest_SerializerWork writes as a single string.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetSharedMnstRecsRequest : BaseSerializableData
	{
		public string MyPixID;

		// Constructors
		public GetSharedMnstRecsRequest()
		{}
	}
}
