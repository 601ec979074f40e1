/*
 * Serializable request whose only field, LastGet, is an int left at 0 unless set.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetHeroesRequest:BaseSerializableData
	{
		public int LastGet;

		public GetHeroesRequest()
		{
		}
	}
}
