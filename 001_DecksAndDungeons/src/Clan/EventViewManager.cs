/*
 * Runs the guild event screen as a small state machine made of the main button menu and four
 * sub-screens: check in, leaderboard, reward view and reward claim. Each frame it updates the
 * background, the particles and the status line, then updates only the manager for the current
 * state. Changing state is a request: nextClanViewState is set, and EnterNewState switches only
 * once clanMainManager reports that its lerp-off has finished. EnterNewState builds a fresh
 * sub-screen manager and sets the heading. A sub-screen that returns true from its update asks to
 * go back to the main buttons. Sign-in and the clan buttons leave the screen through a game state
 * change instead.
 */
using DecksAndDungeons.Clan.ClanMainScreen;
using DecksAndDungeons.Clan.Rewards;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Clan
{
    class EventViewManager
    {
        /// <summary>
        /// Background, heading and status line are drawn in every state, under whichever screen is
        /// active.
        /// </summary>
        BGImage bgimage;
        ScreenHeading screenheading;
        ConsoleText debugConsoleText;

        //sub screens
        ClanMainManager clanMainManager;
        /// <summary>
        /// Each sub-screen manager stays null until its state is first entered, and it is rebuilt
        /// on every later entry.
        /// </summary>
        CheckIn.CheckInManager checkInManager;
        Leaderboard.LeaderboardMainManager leaderboardMainManager;
        RewardClaim.RewardClaimManager rewardClaimManager;
        RewardViewManager rewardViewManager;

        //---------------------------------
        EventViewState currentClanViewState;
        /// <summary>
        /// None means no switch is pending. Any other value waits to be applied by EnterNewState.
        /// </summary>
        EventViewState nextClanViewState;

        string MasterID;
        LiveServiceEventTYPE EventType;
        //-------------------------------------
        public EventViewManager(Player player, string _MasterEventID, LiveServiceEventTYPE _eventType)
        {
            bgimage = new BGImage();
            screenheading = new ScreenHeading("Guild Event", 256f, false);
            MasterID = _MasterEventID;
            EventType = _eventType;
            // Built up front because MainButtons is the starting state. The same instance is kept
            // across visits to sub-screens.
            clanMainManager = new ClanMainManager(player, _MasterEventID, _eventType);

            currentClanViewState = EventViewState.MainButtons;
            nextClanViewState = EventViewState.None;

            // Takes the master ID so the status line can show that series' current event number.
            debugConsoleText = new ConsoleText(_MasterEventID);
        }

        //-------------------------------------
        public void UpdateEventViewManager(Player player, float DeltaTime)
        {
            bgimage.UpdateBGImage();
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime);
            debugConsoleText.UpdateConsoleText(player, DeltaTime);

            // A pending switch waits on clanMainManager's lerp-off in every case, including a
            // return from a sub-screen. The sub-screen's own state is not checked here.
            if(nextClanViewState != EventViewState.None)
            {
                if(clanMainManager.GetLerpOffIsComplete())
                {
                    // Runs before the switch below, so the newly entered state's manager is
                    // updated on the same frame it is created.
                    EnterNewState(nextClanViewState, player);
                }
            }

            switch (currentClanViewState)
            {
                case EventViewState.MainButtons:
                    int buttonPressed = -1;
                    // A true result leaves for the overworld with a fade. buttonPressed stays -1
                    // when no button fired.
                    if (clanMainManager.UpdateClanMainScreen(player, DeltaTime, out buttonPressed))
                    {
                        Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        Game1.screenfade.BeginFade(true);
                    }
                    if (buttonPressed > -1)
                    {
                        // The button index comes from clanMainManager and is turned back into a
                        // type to choose where to go.
                        switch (clanMainManager.GetButtonType(buttonPressed))
                        {
                            case ClanButtonType.CheckIn:
                                nextClanViewState = EventViewState.CheckIn;
                                break;
                            case ClanButtonType.ViewLeaderboard:
                                nextClanViewState = EventViewState.Leaderboard;
                                break;
                            case ClanButtonType.ViewRewards:
                                nextClanViewState = EventViewState.Rewards;
                                break;
                            case ClanButtonType.ClaimRewards:
                                nextClanViewState = EventViewState.RewardClaim;
                                break;
                            case ClanButtonType.ViewClan:
                            // Both buttons send the player to settings, opening the social login
                            // panel next time, with ForceToSignIn set.
                            case ClanButtonType.CreateOrJoinClan: //go to the settings - enable clan screen - and close the event menu
                                Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.SOCIAL_LOGIN);
                                player.livestats.ForceToSignIn = true;
                                Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                                Game1.screenfade.BeginFade(true);
                                break;
                            case ClanButtonType.SignIn: //cant opt in if yo uaren't signed in
                                player.livestats.ForceToSignIn = true;
                                Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                                Game1.screenfade.BeginFade(true);
                                break;
                        }

                        // For ViewClan, CreateOrJoinClan and SignIn, nextClanViewState is still
                        // None, which also differs from MainButtons. So the menu lerps off in
                        // those cases too, while the screen fades out.
                        if(nextClanViewState != currentClanViewState)
                        {
                            clanMainManager.LerpOff();
                        }
                    }
                    break;
                case EventViewState.CheckIn:
                    // When a sub-screen reports it is finished, it asks to return to MainButtons.
                    // The actual switch still goes through the lerp-off check at the top.
                    if (checkInManager.UpdateCheckInManager(player, DeltaTime))
                    {
                        nextClanViewState = EventViewState.MainButtons;
                    }
                    break;
                case EventViewState.Leaderboard:
                    if (leaderboardMainManager.UpdateLeaderboardMainManager(player, DeltaTime))
                    {
                        nextClanViewState = EventViewState.MainButtons;
                    }
                    break;
                case EventViewState.RewardClaim:
                    if(rewardClaimManager.UpdateRewardClaimManager(player, DeltaTime))
                    {
                        nextClanViewState = EventViewState.MainButtons;
                    }
                    break;
                case EventViewState.Rewards:
                    if(rewardViewManager.UpdateRewardViewManager(player, DeltaTime))
                    {
                        nextClanViewState = EventViewState.MainButtons;
                    }
                    break;
            }

        }

        //-------------------------------------
        void EnterNewState(EventViewState state, Player player)
        {
            // Next is cleared here so the switch happens once and a new request can be made.
            currentClanViewState = state;
            nextClanViewState = EventViewState.None;

            switch (state)
            {
                case EventViewState.CheckIn:
                    // A new manager each time, so a sub-screen never keeps state from an earlier
                    // visit.
                    checkInManager = new CheckIn.CheckInManager(player, MasterID, EventType);
                    screenheading.SetText("Check In");
                    break;

                case EventViewState.Leaderboard:
                    leaderboardMainManager = new Leaderboard.LeaderboardMainManager(player, MasterID, EventType);
                    screenheading.SetText("Leaderboard");
                    break;

                case EventViewState.Rewards:
                    rewardViewManager = new RewardViewManager(MasterID, player);
                    screenheading.SetText("Rewards");
                    break;

                case EventViewState.RewardClaim:
                    rewardClaimManager = new RewardClaim.RewardClaimManager(player, MasterID, EventType);
                    screenheading.SetText("Reward Claim");
                    break;

                case EventViewState.MainButtons:
                    // The constructor already creates clanMainManager, so a return here normally
                    // takes the else branch. It slides the existing menu back in and refreshes its
                    // buttons with the current player, then restores the heading.
                    if (clanMainManager == null)
                    {
                        clanMainManager = new ClanMainManager(player, MasterID, EventType);
                    }
                    else
                    {
                        clanMainManager.LerpIn();
                        clanMainManager.RefreshButtons(player);
                    }
                    screenheading.SetText("Guild Event");
                    break;
            }
        }
        //-------------------------------------
        public void DrawEventViewManager()
        {
            bgimage.DrawBGImage();
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch, 1.0f, 1.0f);
            debugConsoleText.DrawConsoleText();
            screenheading.DrawScreenHeading(new Vector2(205, 80), AssetContainer.pointspritebatch05);

            // The current state changes only inside EnterNewState, so the main menu keeps drawing
            // while it lerps off.
            switch (currentClanViewState)
            {
                case EventViewState.MainButtons:
                    clanMainManager.DrawClanMainScreen();
                    break;
                case EventViewState.CheckIn:
                    checkInManager.DrawCheckInManager();
                    break;
                case EventViewState.Leaderboard:
                    leaderboardMainManager.DrawLeaderboardMainManager();
                    break;
                case EventViewState.Rewards:
                    rewardViewManager.DrawRewardViewManager();
                    break;
                case EventViewState.RewardClaim:
                    rewardClaimManager.DrawRewardClaimManager();
                    break;
            }        
        }
        //-------------------------------------
        private enum EventViewState
        {
            /// <summary>
            /// Used only for nextClanViewState; currentClanViewState is never set to None.
            /// </summary>
            None,
            MainButtons,
            CheckIn,
            Leaderboard,
            Rewards,
            RewardClaim
        }
    }
}
