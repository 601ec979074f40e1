/*
 * Sends a request for live-service event info for one master event, then polls the player's
 * response field each frame until a result arrives, showing status text through an
 * EventTextRenderer. The constructor starts the request and picks the first status text. On its
 * early return before isWaiting is set, the first update reports done at once. UpdateEventManager
 * returns true once it is no longer waiting, and Success becomes true only for a Success response.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.Server.SeverQueue;

namespace DecksAndDungeons.Events
{
    class GetEventManager
    {
        /// <summary>
        /// isWaiting stays true until a response is handled; Success is set only on a Success
        /// response.
        /// </summary>
        public bool isWaiting, Success;

        EventTextRenderer textRenderer;

        public GetEventManager(LiveServiceEventTYPE _eventType, Player player, string _masterID, int OverrideGetThisEventID = -1)
        {
            textRenderer = new EventTextRenderer(EventTextState.None);

            bool connected, servergood;

            ServerRequestManager.GetLiveServiceEventInfo(_masterID, _eventType, player, out connected, out servergood, OverrideGetThisEventID);

            if (connected || servergood)
            {
                textRenderer.SetNewTextAndState(EventTextState.NoInternetOrServerConnection);
                return;
            }

            // Set before the sync check, so the out-of-sync path below still waits for the
            // response.
            isWaiting = true;

            MasterEvent masterevent = player.eventuser.GetThisMasterEvent(_masterID);

            if(masterevent != null)
            {
                // With no override id, a master event whose server id differs from its current id
                // shows the out-of-sync text in place of the retrieving text.
                if (masterevent.LatestEventIDFromServer != masterevent.CurrentEventID && OverrideGetThisEventID == -1)
                {
                    textRenderer.SetNewTextAndState(EventTextState.EventOutOfSync_PleaseWait);
                    return;
                }
            }

            textRenderer.SetNewTextAndState(EventTextState.RetrievingEventInfo);
        }


        //returns true when done
        public bool UpdateEventManager(Player player, float DeltaTime)
        {
            if(isWaiting)
            {
                // Type_None means no response yet; it is reset after handling so the next request
                // starts clean.
                if(player.eventuser.GetLiveServiceEventResponseResult != DecksServerResponseType.Type_None)
                {
                    isWaiting = false;

                    if(player.eventuser.GetLiveServiceEventResponseResult == DecksServerResponseType.Success)
                    {
                        //good
                        Success = true;
                    }
                    else if(player.eventuser.GetLiveServiceEventResponseResult == DecksServerResponseType.ServerTimeOut)
                    {
                        textRenderer.SetNewTextAndState(EventTextState.ServerTimeOut);
                    }
                    else
                    {
                        textRenderer.SetNewTextAndState(EventTextState.ServerError);
                    }

                    // Clears the response after reading it, so it can't be consumed twice, then
                    // saves the player.
                    player.eventuser.GetLiveServiceEventResponseResult = DecksServerResponseType.Type_None;
                    player.SaveThisPlayer();
                }
            }



            // The renderer updates every frame, including after the request has finished.
            textRenderer.UpdateEventTextRenderer(player, DeltaTime);

            return !isWaiting;
        }


        public void LerpOff()
        {
            textRenderer.LerpOff();
        }

        public void DrawEventManager()
        {
            textRenderer.DrawEventTextRenderer(Vector2.Zero);
        }
    }
}
