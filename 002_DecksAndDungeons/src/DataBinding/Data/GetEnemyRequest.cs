/*
 * Serializable request naming the asking player and a list of player IDs in BlockPix, which both
 * constructors start as an empty list, so callers can add without a null check.
 */
using System.Collections.Generic;
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetEnemyRequest:BaseSerializableData
	{
		public string MyPixID;
		public bool x;
		public List<string> BlockPix;
		public GetEnemyRequest()
		{
			BlockPix=new List<string>();
		}
		public GetEnemyRequest(string _MyPIXID, bool _x = false)
		{
			BlockPix = new List<string>();
			MyPixID=_MyPIXID;
			x=_x;
		}
	}
}
