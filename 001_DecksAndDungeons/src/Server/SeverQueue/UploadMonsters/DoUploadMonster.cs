/*
 * Sends a monster party upload when constructed, with Queue_UploadMonsters supplying the callback
 * that stores the reply. A failure produces a response built with the Error type, so the queue
 * still receives a reply and can finish.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.UploadMonsters
{
	internal class DoUploadMonster : ClientRequestHandler_Simplified<UploadMonsterResponse, UploadMonsterRequest>
	{
		private DEL_DND_UploadMonsterResponse CallBack;

		public DoUploadMonster(UploadMonsterRequest request, DEL_DND_UploadMonsterResponse _CallBack)
		{
			CallBack = _CallBack;
			DoRequest(request);
		}

		public override void HandleResponse(UploadMonsterResponse inResponse)
		{
			CallBack(inResponse);
		}

		public override void HandleFailedResponse(ErrorDataPacket edp)
		{
			UploadMonsterResponse obj = new UploadMonsterResponse(DecksServerResponseType.Error);
			CallBack(obj);
		}
	}
}
