/*
 * Runs the leaderboard screen for one master event. It first fetches the top ranks through
 * GetLeaderboardManager, and on success it switches to a LeaderboardDisplayManager built from the
 * active event's stored leaderboard. A close button appears as soon as the fetch finishes, whether
 * or not it succeeded. Pressing that button slides the table and the button away. The update
 * returns true only after that exit slide completes.
 */
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.DataBinding.GameData;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Clan.Events.PlayerDir;
using GalvoVio;

namespace DecksAndDungeons.Clan.Leaderboard
{
    class LeaderboardMainManager
    {
        EventTextRenderer textRenderer;

        CurrentEventAction currentState = CurrentEventAction.GettingLeaderboard;

        CloseButton close;

        GetLeaderboardManager getLeaderboardManager;
        LeaderboardDisplayManager leaderboardDisplayManager;
        string MasterID;

        enum CurrentEventAction
        {
            GettingLeaderboard,
            DisplayingLeaderboard,
            
        }

        LerpHandler_Float closelerper;
        bool Exiting;

        public LeaderboardMainManager(Player player, string _masterID, LiveServiceEventTYPE eventtype)
        {
            this.MasterID = _masterID;

            textRenderer = new EventTextRenderer(EventTextState.None);


            bool blank;
            string pixid = player.socialmanager.GetUser().GetPixUID(out blank);

            // The final true asks for the top ranks. No event ID is passed, so the request counts
            // as one for the current event.
            getLeaderboardManager = new GetLeaderboardManager(player.eventuser, _masterID,pixid, true);
            currentState = CurrentEventAction.GettingLeaderboard;

            closelerper = new LerpHandler_Float();

        }


        public bool UpdateLeaderboardMainManager(Player player, float DeltaTime)
        {
            // The close slide advances every frame, even before the button exists, so the exit
            // animation runs in either state.
            closelerper.UpdateLerpHandler(DeltaTime);

            switch (currentState)
            {
                case CurrentEventAction.GettingLeaderboard:


                    if (getLeaderboardManager.UpdateGetLeaderboardManager(player, DeltaTime))
                    {

                        if (getLeaderboardManager.Success)
                        {
                            getLeaderboardManager.LerpOff();
                            // Reads the leaderboard that the successful request is expected to
                            // have stored on the active event.
                            LeaderboardData leaderboard = player.eventuser.GetActiveEvent(this.MasterID).leaderboard;

                            leaderboardDisplayManager = new LeaderboardDisplayManager(leaderboard);
                            currentState = CurrentEventAction.DisplayingLeaderboard;

                        }
                        // A failed fetch keeps the state here and returns true every frame. This
                        // guard creates the button and starts its slide-in only once.
                        if (close == null)
                        {
                            close = new CloseButton();
                            closelerper.SetLerp(true, 1, 0, 3);
                        }
                    }


                    break;
                case CurrentEventAction.DisplayingLeaderboard:
                    leaderboardDisplayManager.UpdateLeaderboardDisplayManager(player, DeltaTime);
                    break;
                default:
                    break;
            }

            if (close != null && close.UpdateCloseButton(Vector2.Zero, player))
            {
                // Exiting latches, so further presses during the slide do not restart the
                // animations.
                if (!Exiting)
                {
                    if (leaderboardDisplayManager != null)
                    {
                        leaderboardDisplayManager.LerpOff();
                    }
                    closelerper.SetLerp(false, 0, 1, 3);
                    Exiting = true;

                }


                
            }




            // Returns true only after the exit slide has finished, which lets the caller drop this
            // screen without cutting the animation short.
            if (Exiting && closelerper.IsComplete())
            {
                return true;
            }
            return false;
        }

        public void DrawLeaderboardMainManager()
        {
            switch (currentState)
            {
                case CurrentEventAction.GettingLeaderboard:

                    getLeaderboardManager.DrawGetLeaderboardManager();
                    break;
                case CurrentEventAction.DisplayingLeaderboard:

                    leaderboardDisplayManager.DrawLeaderboardDisplayManager();
                    break;
                default:
                    break;
            }

            if (close != null)
            {
                // Uses the same 1024-pixel scaling as the table, so the button and the table slide
                // together.
                close.DrawCloseButton(new Vector2(closelerper.Value * 1024, 0), 1f);
            }

        }

    }
}
