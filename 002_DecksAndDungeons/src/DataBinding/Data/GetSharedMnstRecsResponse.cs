/*
 * Carries a response type and one Payload string, which its worker serializes in that order.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[Spring.DataBinding.SerializableClass]
	public class GetSharedMnstRecsResponse : BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public string Payload;

		// Constructors
		public GetSharedMnstRecsResponse()
		{}
	}
}
