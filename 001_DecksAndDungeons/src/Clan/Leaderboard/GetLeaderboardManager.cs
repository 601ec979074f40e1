/*
 * Sends one leaderboard request for a live-service event and turns the reply into on-screen status
 * text. The constructor sends the request. If the network or server is unavailable, it shows that
 * error and never starts waiting. Each update polls the reply slot on the player's EventUser,
 * copies the reply into lastResult, sets Success or picks a message, and then resets the slot to
 * Type_None. Callers read Success and lastResult once the update returns true.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.DataBinding.GameData;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.Events.PlayerDir;
using Spring.DataBinder;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.Clan.Leaderboard
{
    class GetLeaderboardManager
    {
        EventTextRenderer textRenderer;

        bool isWaiting;

        public bool Success;

        public DecksServerResponseType lastResult;

        bool WasOldEvent = false;
        /// <summary>
        /// Any _eventID other than -1 marks a request for an earlier event's board. Here that only
        /// selects the empty-leaderboard message for a past event.
        /// </summary>
        public GetLeaderboardManager(EventUser eventUser, string _masterID, string _pixID, bool GetTop10, int _eventID = -1)
        {
            if (_eventID != -1)
            {
                WasOldEvent = true;
            }
            bool netDis, serverProb;

            ServerRequestManager.GetLiveServiceEventLeaderboard(eventUser, _masterID,_eventID,_pixID , GetTop10, out netDis, out serverProb);

            textRenderer = new EventTextRenderer(EventTextState.None);

            // On a connection failure isWaiting stays false, so the first update already returns
            // true, with Success false and no reply read.
            if (netDis || serverProb)
            {

                textRenderer.SetNewTextAndState(EventTextState.NoInternetOrServerConnection);
            }
            else
            {
                isWaiting = true;
                textRenderer.SetNewTextAndState(EventTextState.GettingLeaderboards);
            }


        }

        public bool UpdateGetLeaderboardManager(Player player, float DeltaTime)
        {
            // Type_None means no reply has arrived yet. Any other value is handled exactly once,
            // because the slot is cleared below.
            if (isWaiting && player.eventuser.GetLiveServiceEventLeaderboardResult != DecksServerResponseType.Type_None)
            {
                isWaiting = false;

                lastResult = player.eventuser.GetLiveServiceEventLeaderboardResult;

                if (player.eventuser.GetLiveServiceEventLeaderboardResult == DecksServerResponseType.Success)
                {
                    this.Success = true;
                }
                else if (player.eventuser.GetLiveServiceEventLeaderboardResult == DecksServerResponseType.ServerTimeOut)
                {
                    textRenderer.SetNewTextAndState(EventTextState.ServerTimeOut);
                }
                else if (player.eventuser.GetLiveServiceEventLeaderboardResult == DecksServerResponseType.ResponseWasEmpty)
                {
                    if (WasOldEvent)
                    {
                        textRenderer.SetNewTextAndState(EventTextState.LeaderboardEmpty_LastEvent);
                    }
                    else
                    {
                        textRenderer.SetNewTextAndState(EventTextState.LeaderboardEmpty);
                    }
                }
                else if (player.eventuser.GetLiveServiceEventLeaderboardResult == DecksServerResponseType.RecruitedYouToAClanAlready)
                {
                    // Along with the out-of-sync message, the clan party is requested again from
                    // the social user.
                    textRenderer.SetNewTextAndState(EventTextState.ClanNotInSync);
                    player.socialmanager.GetUser().GetParty(Spring.Comms.PartyType.Clan);
                }
                else if (player.eventuser.GetLiveServiceEventLeaderboardResult == DecksServerResponseType.PlayerDoesNotQualify)
                {
                    textRenderer.SetNewTextAndState(EventTextState.WasNotInClanForOldEvent);
                }
                else
                {
                    textRenderer.SetNewTextAndState(EventTextState.ServerError);
                }

                // Clearing the shared slot keeps a later request from reading this reply as its
                // own.
                player.eventuser.GetLiveServiceEventLeaderboardResult = DecksServerResponseType.Type_None;
            }

            textRenderer.UpdateEventTextRenderer(player, DeltaTime);

            // Returns true once a reply or a connection failure is known, and the text keeps
            // animating either way. A failed fetch keeps returning true on every frame after that.
            return !isWaiting;
        }

        public void LerpOff()
        {
            textRenderer.LerpOff();
        }

        public void DrawGetLeaderboardManager()
        {
            textRenderer.DrawEventTextRenderer(Vector2.Zero);
        }
    }
}
