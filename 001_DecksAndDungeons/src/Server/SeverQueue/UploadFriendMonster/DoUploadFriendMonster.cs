/*
 * Sends a friend-monster upload when constructed and passes the reply to the callback. On failure
 * the callback gets a response built with the Error type. The request is also kept in a field
 * after it is sent.
 */
using DecksAndDungeons.DataBinding.Data;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.UploadFriendMonster
{
	internal class DoUploadFriendMonster : ClientRequestHandler_Simplified<UploadFriendMonsterResponse, UploadFriendMonsterRequest>
	{
		private UploadFriendMonsterRequest request;

		private DEL_UploadMonsterResponse CallBack;

		public DoUploadFriendMonster(UploadFriendMonsterRequest _request, DEL_UploadMonsterResponse _callback)
		{
			CallBack = _callback;
			request = _request;
			DoRequest(request);
		}

		public override void HandleResponse(UploadFriendMonsterResponse inResponse)
		{
			CallBack(inResponse);
		}

		public override void HandleFailedResponse(ErrorDataPacket edp)
		{
			UploadFriendMonsterResponse obj = new UploadFriendMonsterResponse(DecksAndDungeons.DataBinding.GameData.DecksServerResponseType.Error);
			CallBack(obj);
		}
	}
}
