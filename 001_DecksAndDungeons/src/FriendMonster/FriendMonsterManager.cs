/*
 * Runs the friend-monster screen. The constructor resets gameplay flags, then Make picks a screen
 * state from four facts: whether the user has a friends party with players, whether a pix UID is
 * present, whether a monster payload was uploaded before, and whether the daily check-in can be
 * collected. UpdateFriendMonsterManager moves that state on each frame: it polls the server while
 * waiting, passes input to a MonsterPickerDisplay while friends are shown, and hands all input to
 * an UpdateYourMonsterManager overlay whenever the picker asks for one. Closing fades the blackout
 * to full alpha and then forces the switch to level select. DrawFriendMonsterManager follows the
 * same branches as the update.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework;
using DecksAndDungeons.FriendMonster.UpdateYourMonster;

namespace DecksAndDungeons.FriendMonster
{
    internal class FriendMonsterManager
    {

        GenericUI.TextButton ConfirmButton;
        TitleScreen.BGImage bgimage;
        GenericUI.SimpleTextBox textbox;
        /// <summary>
        /// Chooses which branch Update and Draw take. It is assigned only in Make, GetMonsters and
        /// the server-result poll.
        /// </summary>
        FriendMonsterScreenState friendsscreenstate;

        /// <summary>
        /// Update and Draw dereference this whenever the state is DisplayingFriends, so every place
        /// that sets that state also calls CreateFriendsDisplay.
        /// </summary>
        MonsterPickerDisplay friendviewer;

        GenericUI.BlackOut blackout;

        GenericUI.ScreenHeading screener;

        GenericUI.CloseButton close;

        /// <summary>
        /// The close button is drawn offset horizontally by Value * 1000 and accepts input only
        /// when Value is exactly 0, so it slides in before it can be used.
        /// </summary>
        LerpHandler_Float CloseLerper;

        /// <summary>
        /// Countdown text, rebuilt and drawn only while UsedAlready is set.
        /// </summary>
        string FriendsString = "";

        /// <summary>
        /// While this is non-null, it takes over input and drawing of the main UI; the blackout,
        /// particles and countdown still run.
        /// </summary>
        UpdateYourMonsterManager updateyourmonstermanager;

        GenericUI.TextButton retyrbutton;
        /// <summary>
        /// Set when the daily check-in cannot be collected yet; it turns on the countdown and a
        /// rebuild once the countdown expires.
        /// </summary>
        bool UsedAlready = false;
        /// <summary>
        /// Keeps the expiry rebuild to a single Make call per manager instance.
        /// </summary>
        bool HasBeenRemade = false;

        /// <summary>
        /// Art shown only in the no-friends branch. Make resets it to null first, so a rebuild that
        /// takes another branch drops it.
        /// </summary>
        GameObject ARtThing;

        public FriendMonsterManager(Player player)
        {
            // This runs only on construction; the expiry rebuild calls Make directly and skips it.
            player.livestats.ResetGamePlayFlags();

            Make(player,false);
        }
        /// <summary>
        /// Shared by the constructor and the expiry rebuild. It recreates the lerper, heading,
        /// blackout and background. Fields the chosen branch does not assign (textbox,
        /// ConfirmButton, retyrbutton, friendviewer) keep their earlier values.
        /// </summary>
        void Make(Player player,bool _IsRemake)
        {
            HasBeenRemade = _IsRemake;
            CloseLerper = new LerpHandler_Float();
            CloseLerper.SetLerp(true, 1, 0, 3);


            screener = new GenericUI.ScreenHeading(Localization.Localization.GetText(1286), 400);
            blackout = new GenericUI.BlackOut(768);
            // The last argument is the target alpha that the close check reads back through
            // fTargetAlpha. Here the blackout fades toward 0, uncovering the screen.
            blackout.SetAlpha(false, 0.3f, 1, 0);
            bgimage = new TitleScreen.BGImage();
            ARtThing = null;


            bool Test;
            // A missing friends party and an empty one both lead to the prompt branch. The out
            // value Test is not read.
            if (player.socialmanager.GetUser().Partylists.GetThisParty(Spring.Comms.PartyType.Friends, out Test) == null  || player.socialmanager.GetUser().Partylists.GetThisParty(Spring.Comms.PartyType.Friends, out Test).GetPlayerCount()==0)
            {
                ARtThing = new GameObject();
                ARtThing.DrawRect = new Rectangle(0, 1790, 512, 258);
                ARtThing.SetDrawOriginToCentre();
                ARtThing.scale = 1;

                textbox = new GenericUI.SimpleTextBox(Localization.Localization.GetText(1292), 700, true, 3,true);
                textbox.Location = new Vector2(Galvovio.defaultScreenWidth / 2, 400);

                bool even;
                // The out flag alone picks the prompt. False leads to DoesNotHavePixID and true
                // leads to HasPixID_NoFriends; both get a confirm button.
                player.socialmanager.GetUser().GetPixUID(out even);
                if (!even)
                {                    
                    ConfirmButton = new GenericUI.TextButton(Localization.Localization.GetText(9), 150);
                    friendsscreenstate = FriendMonsterScreenState.DoesNotHavePixID;
                }
                else
                {
                    ConfirmButton = new GenericUI.TextButton(Localization.Localization.GetText(1284), 200);
                    friendsscreenstate = FriendMonsterScreenState.HasPixID_NoFriends;
                }

                if(textbox != null)
                {
                    // textbox was created above, so this always moves it from y 400 down to 580,
                    // below the art drawn at y 300.
                    textbox.Location = new Vector2(Galvovio.defaultScreenWidth/2,580);
                }




            }
            else
            {

                // An empty payload means nothing has been uploaded yet. The picker then shows its
                // upload prompt instead of rows, so no server fetch is made.
                if(player.friendmonsterinfo.LastMonsterUploadPayLoad=="")
                {
                    if (player.friendmonsterinfo.LastMonsterUploadPayLoad=="")
                    {              
                        friendsscreenstate = FriendMonsterScreenState.DisplayingFriends;
                        CreateFriendsDisplay(player, true);
                    }
                }
                else
                {
                    //Has seen the friend monsters. But is it time to see again?
                    if(player.friendmonsterinfo.dailychekin.TryToCollect(Game1.timemanager))
                    {
                        // The check-in was collected now, so fresh friend monsters are requested.
                        // GetMonsters sets the state.
                        GetMonsters(player);
                    }
                    else
                    {
                        // The check-in is not due yet, so the stored list is shown as old friends
                        // and the countdown starts.
                        UsedAlready = true;
                        friendsscreenstate = FriendMonsterScreenState.DisplayingFriends;
                        CreateFriendsDisplay(player,true);
                    }
                }

                
            }


            // Created in every branch, so the close-button calls in Update and Draw always have an
            // instance.
            close = new GenericUI.CloseButton();

            if(ConfirmButton != null)
            {
                // ConfirmButton exists only after the no-friends branch of this or an earlier
                // Make.
                ConfirmButton.vLocation = new Vector2(900, 700);
            }


        }
        /// <summary>
        /// IsOldFriends goes to MonsterPickerDisplay, which passes it to each friend's FriendRow.
        /// </summary>
        public void CreateFriendsDisplay(Player player,bool IsOldFriends=false)
        {
            //Creates a n list of monsters
            friendviewer = new MonsterPickerDisplay(player,IsOldFriends);
        }
        /// <summary>
        /// Sends the fetch request; the out flags report failures that are known at once. When both
        /// flags are set, the server-error text is used. Otherwise the state becomes
        /// WaitingForServer and Update polls player.pvpstuff.GetFriendMonsterResult. This
        /// immediate-error path creates no retry button; only the poll-failure path does.
        /// </summary>
        void GetMonsters(Player player)
        {
            bool InternetError;
            bool ServerError;
            Server.SeverQueue.ServerRequestManager.GetLatestFriendMonsters(player, out ServerError, out InternetError);
            if(InternetError | ServerError)
            {
                friendsscreenstate = FriendMonsterScreenState.InternetError;
                if(ServerError)
                {
                    textbox = new GenericUI.SimpleTextBox(Localization.Localization.GetText(979), 700, true, 3, true);
                }
                else
                {
                    textbox = new GenericUI.SimpleTextBox(Localization.Localization.GetText(980), 700, true, 3, true);
                }
            }
            else
            {
                friendsscreenstate = FriendMonsterScreenState.WaitingForServer;
                textbox = new GenericUI.SimpleTextBox(Localization.Localization.GetText(1281), 700, true, 3, true);
            }
            // Every branch above assigns textbox, so this always places it at y 400.
            if (textbox != null)
            {
                textbox.Location = new Vector2(Galvovio.defaultScreenWidth / 2, 400);
            }
        }
        /// <summary>
        /// Each frame does three things in order: refresh the countdown, update the blackout and
        /// particles, then either run the overlay or run the main screen.
        /// </summary>
        public void UpdateFriendMonsterManager(Player player, float DeltaTime)
        {
            if(UsedAlready)
            {
                bool Expired;
                // Recomputed every frame so the countdown ticks. Expired rebuilds the screen once
                // through Make(player, true).
                FriendsString = Localization.Localization.GetText(1282) + ": " + player.friendmonsterinfo.dailychekin.GetTimeUntilNextCheckIn(Game1.timemanager,out Expired);
                if (Expired && HasBeenRemade==false)
                {
                    Make(player,true);
                }
            }

            blackout.UpdateColours(DeltaTime);

            TitleScreen.TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            if (updateyourmonstermanager != null)
            {
                // The overlay returns true when its close button is pressed. Dropping it and
                // restarting CloseLerper slides this screen's close button back in.
                if(updateyourmonstermanager.UpdateUpdateYourMonsterManager(DeltaTime, player))
                {
                    updateyourmonstermanager = null;
                    CloseLerper.SetLerp(true, 1, 0, 3, true);
                }
            }
            else
            {

                // Only advances while no overlay is open, so the slide-in restarts cleanly after
                // an overlay closes.
                CloseLerper.UpdateLerpHandler(DeltaTime);

                //Text at bottom
                if (textbox != null)
                {
                    textbox.UpdateSimpleTextBox(DeltaTime, player);
                }

                // Type_None means no reply has arrived yet. The early return skips the close,
                // confirm, picker and blackout checks, so the screen cannot be closed while
                // waiting.
                if (friendsscreenstate == FriendMonsterScreenState.WaitingForServer)
                {
                    if (player.pvpstuff.GetFriendMonsterResult != DataBinding.GameData.DecksServerResponseType.Type_None)
                    {

                        if (player.pvpstuff.GetFriendMonsterResult == DataBinding.GameData.DecksServerResponseType.Success)
                        {
                            // A fresh fetch shows the list with IsOldFriends false, and the
                            // waiting text is removed.
                            friendsscreenstate = FriendMonsterScreenState.DisplayingFriends;

                            CreateFriendsDisplay(player);
                            textbox = null;
                        }
                        else
                        {
                            // A failed reply shows an error and a retry button centred at y 600.
                            friendsscreenstate = FriendMonsterScreenState.InternetError;

                            textbox = new GenericUI.SimpleTextBox(Localization.Localization.GetText(128), 600, true, 3, true);
                            textbox.Location = new Vector2(Galvovio.defaultScreenWidth / 2, 400);
                            retyrbutton = new GenericUI.TextButton(Localization.Localization.GetText(67), 150);
                            retyrbutton.vLocation = new Vector2(Galvovio.defaultScreenWidth / 2, 600);
                        }

                    }
                    else
                    {
                        return;
                    }
                }






                if (retyrbutton != null)
                {
                    // Retry calls GetMonsters again, which returns the state to WaitingForServer
                    // or reports a new immediate error.
                    if (retyrbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        GetMonsters(player);
                        retyrbutton = null;
                    }
                }





                // Close input is ignored until the slide-in has fully finished at exactly 0.
                if (CloseLerper.Value == 0)
                {
                    //While the boss start is showing the screen can't be closed
                    if (friendsscreenstate != FriendMonsterScreenState.DisplayingFriends || friendviewer.bosstart == null)
                    {
                        if (close.UpdateCloseButton(Vector2.Zero, player))
                        {
                            // This guard keeps repeated presses from restarting the fade-out. The
                            // fade-out targets alpha 1, which the check at the end of Update waits
                            // for.
                            if (blackout.fTargetAlpha != 1)
                            {
                                blackout.SetAlpha(false, 0.2f, 0, 1);
                            }
                        }
                    }
                }

                if (ConfirmButton != null)
                {
                    if (ConfirmButton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {

                        // Both cases force a sign-in, set CameFromFriendBattle and fade to
                        // SettingsSetUp. They differ only in which Spring UI subpanel opens next.
                        switch (friendsscreenstate)
                        {
                            case FriendMonsterScreenState.HasPixID_NoFriends:
                                bool noFacebookAccount;
                                player.socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.Facebook, out noFacebookAccount);
                                // When DebugFlags.TempRemoveFBFriendAdd is true, the friends-list
                                // panel opens even if no linked account of that social type
                                // exists.
                                if (noFacebookAccount && DebugFlags.TempRemoveFBFriendAdd == false)
                                {
                                    Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.FRIEND_CODE);
                                }
                                else
                                {
                                    Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.ADD_FRIENDS_LIST);
                                }
                                player.livestats.ForceToSignIn = true;
                                Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                                Game1.screenfade.BeginFade(true);
                                player.livestats.CameFromFriendBattle = true;
                                break;
                            case FriendMonsterScreenState.DoesNotHavePixID:
                                
                                Spring.UI.SpringUI_Main.Instance.ForceToThisOnNextOpen(Spring.UI.SubPanelState.SOCIAL_LOGIN);
                                
                                player.livestats.ForceToSignIn = true;
                                Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                                Game1.screenfade.BeginFade(true);
                                player.livestats.CameFromFriendBattle = true;






                                break;



                        }




                    }
                }





                if (friendsscreenstate == FriendMonsterScreenState.DisplayingFriends)
                {
                    // The picker returns true for its upload prompt button or the player's own
                    // row, and either one opens the upload overlay.
                    if (friendviewer.UpdateMonsterPickerDisplay(player, DeltaTime))
                    {
                        updateyourmonstermanager = new UpdateYourMonsterManager(player);
                    }
                }

                // Closing is complete only when the blackout both targets and has reached alpha 1.
                // The switch to level select is then forced.
                if (blackout.fTargetAlpha == 1 && blackout.fAlpha == 1)
                {
                    Game1.SetNextGameState(GAMESTATE.LevelSelect);
                    Game1.ForceSwitchToNextGameState = true;
                }
            }
        }
        /// <summary>
        /// Draw order: background, art, particles, then the overlay or the main UI, then the
        /// blackout over all of it, and last the countdown.
        /// </summary>
        public void DrawFriendMonsterManager()
        {
            bgimage.DrawBGImage();

            if(ARtThing!=null)
            {
                // Repositioned on each draw, at y 300 above the prompt text.
                ARtThing.vLocation = new Vector2(Galvovio.defaultScreenWidth/2,300);
                ARtThing.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            }


            TitleScreen.TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch05, 0.6f);

            if (updateyourmonstermanager != null)
            {
                updateyourmonstermanager.DrawUpdateYourMonsterManager();
            }
            else
            {

                if(retyrbutton!=null)
                {
                    retyrbutton.DrawTextButton(Vector2.Zero);
                }

                if (textbox != null)
                {
                    textbox.DrawSimpleTextBox(Vector2.Zero);
                }

                screener.DrawScreenHeading(new Vector2(250, 80));



                if (ConfirmButton != null)
                {
                    ConfirmButton.DrawTextButton(Vector2.Zero);
                }
                // While waiting, neither the picker nor the close button is drawn, which matches
                // the early return in Update.
                if (friendsscreenstate != FriendMonsterScreenState.WaitingForServer)
                {
                    if (friendsscreenstate == FriendMonsterScreenState.DisplayingFriends)
                    {
                        friendviewer.DrawMonsterPickerDisplay();
                    }

                    // Same condition as the input check in Update, so the close button is never
                    // drawn while a boss start is showing.
                    if (friendsscreenstate != FriendMonsterScreenState.DisplayingFriends || friendviewer.bosstart == null)
                    {
                        close.DrawCloseButton(new Vector2(CloseLerper.Value * 1000, 0));
                    }
                }
            }



            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);

            // Drawn after the blackout, so the countdown stays visible during the fade.
            if (UsedAlready)
            {
                TextFunctions.DrawTextWithDropShadow(FriendsString, 3, new Vector2(Galvovio.defaultScreenWidth / 2, 60), Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03, false);
            }
        }
    }
}
