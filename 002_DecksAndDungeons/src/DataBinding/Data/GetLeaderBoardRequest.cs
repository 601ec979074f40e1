/*
 * Serializable request for leaderboard data, with flags choosing whether the caller's own entry
 * and the top ten are wanted.
 */
using Spring.DataBinding;
using DecksAndDungeons.DataBinding.GameData;

namespace DecksAndDungeons.DataBinding.Data
{
	[SerializableClass]
	public class GetLeaderBoardRequest:BaseSerializableData
	{
		public bool GetMe;
		public string MyPixID;
		public int Month;
		public bool AlsoGetTop10;
		public bool ForceUpdate;
		public GetLeaderBoardRequest()
		{
		}
		/// <summary>
		/// Month defaults to -1 and both later flags to false when omitted.
		/// </summary>
		public GetLeaderBoardRequest(bool _GetMe, string _MyPixID, int _Month=-1, bool GetTopTen=false, bool _ForceUpdate=false)
		{
			GetMe=_GetMe;
			MyPixID = _MyPixID;
			Month = _Month;
			AlsoGetTop10 = GetTopTen;
			ForceUpdate=_ForceUpdate;
		}
	}
}
