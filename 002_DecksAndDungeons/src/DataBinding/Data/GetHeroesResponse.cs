/*
 * Serializable reply pairing a status code with a list of HeroRecord entries; both constructors
 * create an empty list, so the field is non-null right after construction.
 */
using Spring.DataBinding;
using System.Collections.Generic;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetHeroesResponse:BaseSerializableData
	{
		public DecksServerResponseType responseType;
		public List<HeroRecord>herorecords;
		
		public GetHeroesResponse()
		{
			herorecords=new List<HeroRecord>();
		}
		public GetHeroesResponse(DecksServerResponseType _responseType)
		{
			responseType=_responseType;
			herorecords = new List<HeroRecord>();
		}
	}
}
