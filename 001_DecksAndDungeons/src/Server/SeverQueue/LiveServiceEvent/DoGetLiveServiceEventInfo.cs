/*
 * Sends a live-service event info request as soon as it is constructed and hands the server's
 * reply to the stored callback; on failure the callback gets a new response marked Error. A static
 * list of pending requests lets ServerRequestManager avoid queuing a second fetch for a MasterID
 * that is already waiting.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using Spring.Comms;
using Spring.DataBinding.Data;
using System.Collections.Generic;

namespace DecksAndDungeons.Server.SeverQueue.LiveServiceEvent
{
	internal class DoGetLiveServiceEventInfo : ClientRequestHandler_Simplified<GetLiveServiceEventResponse, GetLiveServiceEventRequest>
	{
		internal static List<GetLiveServiceEventRequest> eventinfoqueue = new List<GetLiveServiceEventRequest>();

		private DEL_LiveServiceEventResponse CallBack;

		internal static string GettingThisID;

		public DoGetLiveServiceEventInfo(GetLiveServiceEventRequest request, DEL_LiveServiceEventResponse _callback)
		{
			CallBack = _callback;
			DoRequest(request);
			// The request has already been sent, so it is dropped from the pending list;
			// List.Remove matches by Equals and removes only the first match.
			eventinfoqueue.Remove(request);
		}

		public override void HandleResponse(GetLiveServiceEventResponse inResponse)
		{
			CallBack(inResponse);
		}

		public override void HandleFailedResponse(ErrorDataPacket edp)
		{
			GetLiveServiceEventResponse obj = new GetLiveServiceEventResponse();
			obj.responseType = DecksServerResponseType.Error;
			CallBack(obj);
			base.HandleFailedResponse(edp);
		}

		public static bool HasThisMasterIDinQueue(string masterID)
		{
			for (int i = 0; i < eventinfoqueue.Count; i++)
			{
				if (eventinfoqueue[i].MasterID == masterID)
				{
					return true;
				}
			}
			return false;
		}
	}
}
