/*
 * Sends a shared monster record request when constructed and passes the reply to the callback. On
 * failure it hands the callback a new response marked Error and, unlike the live-event handler,
 * does not call the base failure handling.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding.Data;

namespace DecksAndDungeons.Server.SeverQueue.SharedMonsterRecord
{
	internal class DoGetSharedMonsterRecords : ClientRequestHandler_Simplified<GetSharedMnstRecsResponse, GetSharedMnstRecsRequest>
	{
		private DEL_GetSharedMnstRecsResponse CallBack;

		public DoGetSharedMonsterRecords(GetSharedMnstRecsRequest request, DEL_GetSharedMnstRecsResponse callback)
		{
			CallBack = callback;
			DoRequest(request);
		}

		public override void HandleResponse(GetSharedMnstRecsResponse inResponse)
		{
			CallBack(inResponse);
		}

		public override void HandleFailedResponse(ErrorDataPacket edp)
		{
			GetSharedMnstRecsResponse obj = new GetSharedMnstRecsResponse();
			obj.responseType = DecksServerResponseType.Error;
			CallBack(obj);
		}
	}
}
