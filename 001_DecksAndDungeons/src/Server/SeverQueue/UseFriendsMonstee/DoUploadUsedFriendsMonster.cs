/*
 * Reports a used friend's monster to the server when constructed and passes the reply to the
 * callback. On failure the callback gets a new response whose responseType is Error, so the caller
 * sees a result in that case too.
 */
using DecksAndDungeons.DataBinding.Data;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.UseFriendsMonstee
{
	internal class DoUploadUsedFriendsMonster : ClientRequestHandler_Simplified<UsedFriendsMonsterResponse, UsedFriendsMonsterRequest>
	{
		private UsedFriendsMonsterRequest request;

		private DEL_UsedFriendsMonsterResponse CallBack;

		public DoUploadUsedFriendsMonster(UsedFriendsMonsterRequest _request, DEL_UsedFriendsMonsterResponse _CallBack)
		{
			CallBack = _CallBack;
			request = _request;
			DoRequest(request);
		}

		public override void HandleResponse(UsedFriendsMonsterResponse inResponse)
		{
			CallBack(inResponse);
		}

		public override void HandleFailedResponse(ErrorDataPacket edp)
		{
			UsedFriendsMonsterResponse obj = new UsedFriendsMonsterResponse();
			obj.responseType = DecksAndDungeons.DataBinding.GameData.DecksServerResponseType.Error;
			CallBack(obj);
		}
	}
}
