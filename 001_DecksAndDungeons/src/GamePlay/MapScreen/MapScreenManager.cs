/*
 * Builds and runs the map screen shown between card battles. The constructor decides which header
 * text and which Continue, Ascend and close controls exist, based on the floor-start and
 * pick-next-level flags, the tutorial world, the demo build and whether the floor key is held.
 * Each frame, UpdateMapScreenManager passes input through a priority chain: an unfinished screen
 * fade, an open inventory popup, the monsters-used panel, a new boss key reward, dead-man items
 * and the temporary inventory can each end the frame before the map grid and buttons are reached.
 * Returning true tells the caller to leave the map, and the GoToNextLevel out flag asks it to
 * advance. DrawMapScreenManager follows the same order and slides most elements sideways using the
 * lerper value; both methods read the shared static MapSeedData.
 */
using GalvoVio;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;
using DecksAndDungeons.Items;

using DecksAndDungeons.GamePlay.MapScreen.MapBits;
using DecksAndDungeons.GamePlay.MapScreen.Reward;
using DecksAndDungeons.GamePlay.MapScreen.TemInventory;
using DecksAndDungeons.GamePlay.MapScreen.MapScreenButtons;
using DecksAndDungeons.GamePlay.MapScreen.MonstersUsed;
using DecksAndDungeons.Audio;
using TopBarUI = DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.DeadMan;

namespace DecksAndDungeons.GamePlay.MapScreen
{
    class MapScreenManager
    {
        CloseButton close;

        BlackOut blackout;
        MapGrid mapgrid;
        RogueMapLayout layout;

        /// <summary>
        /// Its Value times the screen width gives the horizontal offset for most of the screen. A
        /// value of 1 pushes the content one full screen width to the right, and the map grid only
        /// takes input once the value is exactly 0.
        /// </summary>
        public LerpHandler_Float lerper;

        SimpleTextHandler texthandler;

        /// <summary>
        /// When false, closing the screen puts MapSeedData.CurrentLocation back to
        /// LevelSelectedAtStart, so browsing rooms without committing changes nothing.
        /// </summary>
        bool IsPickingNextLevel;
        TextButton Continue;
        /// <summary>
        /// When set, pressing Continue returns true straight away without setting GoToNextLevel,
        /// instead of running the tutorial checks.
        /// </summary>
        bool IsFloorStart;


        BossKeyReward bosskeyreward;

        TextButton Ascend;

        TopBarUI.CurrencyDisplay Coins;
        SimpleTextHandler ascendtext;
        /// <summary>
        /// When true, a successful Ascend ends the run at the results or demo screen instead of
        /// lifting the player to another floor.
        /// </summary>
        bool WillExit;

        /// <summary>
        /// Just becase they complete a round a 0, doesn't mean they finish a room in position 0. This flag is so the card game sets this if it finishes a room.
        /// After exiting the card game to the map, it checks the flag and then starts the pet capture tutorial
        /// </summary>
        internal static bool CapatureTutorialFlag = false;

        MapButtonManager mapbuttons;
        /// <summary>
        /// This is a copy of the location at construction, so later changes to
        /// MapSeedData.CurrentLocation do not alter it.
        /// </summary>
        Vector2Int LevelSelectedAtStart;


        TempInventoryDisplay tempinvetory;
        CollectedDeadManDisplay deadmansskillitems;

        /// <summary>
        /// While this is non-null it is modal: the update passes control only to it and returns
        /// false.
        /// </summary>
        TeamInventoryPopUp inventorypopup;

        MonstersUsedManager monstersused;
        public MapScreenManager(bool _IsFloorStart, Player player, bool PickNextLevel = false)
        {
            monstersused = new MonstersUsedManager(player);
            WillExit = false;
            LevelSelectedAtStart = new Vector2Int(MapSeedData.CurrentLocation);
            Coins = new TopBarUI.CurrencyDisplay(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin);
            IsFloorStart = _IsFloorStart;
            IsPickingNextLevel = PickNextLevel;

            close = new CloseButton();

            blackout = new BlackOut(RenderMath.TargetWidth * 0.75f);

            blackout.SetAlpha(0.4f);

            MapSeedData.CurrentLayout.GetUnfinishedRooms();

            if (PickNextLevel == true)
            {
                // Challenge points only count in Normal mode while a challenge is active.
                // PlayerDir.Challenges.Summer_ChallengeType.Count means no challenge is running.
                if (PlayerLiveStats.GameMode == PlayerDir.GameType.Normal && PlayerLiveStats.CurentChallenge != PlayerDir.Challenges.Summer_ChallengeType.Count)
                {

                    // The point is only counted when this level was a challenge level and
                    // GiveChallengeCompletePoint reports true, so a single visit cannot add it
                    // twice through this path.
                    if (player.livestats.ChallengeLevel == true)
                        if (MapSeedData.GiveChallengeCompletePoint() == true)
                            player.livestats.RogueChallengesComplete++;

                }


                MapSeedData.CurrentLayout.CheckNewOpenings(MapSeedData.CurrentLocation);

                // English text is upper-cased and drawn in a dedicated font at half the size-1
                // pixel size. Other languages use the default font at size 2.
                if (PStats.thislanguage == Language.English)
                {
                    texthandler = new SimpleTextHandler("Select the next room to battle".ToUpper(), AssetContainer.ChevyRayRoundabout, true, 0.8f, 
                        RenderMath.GetPixelSizeBestMatch(1) * 0.5f);
                }
                else
                {
                    texthandler = new SimpleTextHandler("Select the next room to battle", true, 0.8f,
                        RenderMath.GetPixelSizeBestMatch(2));
                }


                texthandler.Location = new Vector2(RenderMath.TargetWidth * 0.5f, 60);

                texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);
                texthandler.AutoCompleteParagraph();

            }

            tempinvetory = new TempInventoryDisplay(player);
            mapbuttons = new MapButtonManager(PickNextLevel);

            deadmansskillitems = new CollectedDeadManDisplay();

            // This is the first visit to a floor with no rooms finished. If PickNextLevel is also
            // set, this header replaces the one built above, and its "Start" button is then
            // replaced by "Enter" below.
            if (IsFloorStart == true && MapSeedData.CurrentLayout.GetFinishedRooms() == 0)
            {

                if (PStats.thislanguage == Language.English)
                {
                    texthandler = new SimpleTextHandler("Tower Start:~~Your Adventure Begins".ToUpper(), AssetContainer.ChevyRayRoundabout, true, 0.8f, RenderMath.GetPixelSizeBestMatch(1) * 0.5f);
                }
                else
                {
                    texthandler = new SimpleTextHandler("Tower Start:~~Your Adventure Begins", true, 0.8f,
                        RenderMath.GetPixelSizeBestMatch(2) );
                }


                texthandler.AutoCompleteParagraph();

                texthandler.Location = new Vector2(RenderMath.TargetWidth * 0.5f, 60);

                Continue = new TextButton("Start", 200f);

                Continue.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));

                texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);

                Continue.vLocation = new Vector2(900, 700);

            }

            // Continue stays null only when neither branch ran. A null Continue is what lets the
            // close button show and respond.
            if (PickNextLevel == true)
            {
                Continue = new TextButton("Enter", 200f);

                Continue.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));
                Continue.vLocation = new Vector2(900, 700);
            }

            string ascendtext1 = "Next Floor";


            // The && binds tighter than ||, so the demo limit applies only on floor 1 of the demo,
            // while the tutorial world and floor 4 always end the run.
            if (MapSeedData.IsTutorialWorld == true ||
                MapSeedData.CurrentFloor == 4 ||
                DebugFlags.IsPremiumPCVersionSteamDEMO == true && MapSeedData.CurrentFloor == 1)
            {
                WillExit = true;

                if (MapSeedData.IsTutorialWorld == true)
                {
                    ascendtext1 = "Return to Surface";
                }
                else if (DebugFlags.IsPremiumPCVersionSteamDEMO == true && MapSeedData.CurrentFloor == 1)
                {
                    ascendtext1 = "Finish Demo";
                }
                else
                {
                    ascendtext1 = "Tower Complete!";
                }
            }

            Ascend = new TextButton(ascendtext1, 350f);

            Ascend.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm));
          
            Ascend.vLocation = new Vector2(RenderMath.TargetWidth * 0.5f, 700f);

            float FontSize = RenderMath.GetPixelSizeBestMatch(2);

            string Text = "You must find the key, to access the next floor";

            // Without the key, and outside the tutorial, Ascend is dropped, so a beaten exit room
            // shows only the "find the key" message.
            if (MapSeedData.CurrentLayout.HasKey == true || MapSeedData.IsTutorialWorld == true)
            {
                Text = "Would you like to go to the next floor?";

                if (MapSeedData.IsTutorialWorld == true)
                {
                    Text = "Training complete.";
                }

                if (DebugFlags.IsPremiumPCVersionSteamDEMO == true)
                {
                    if (MapSeedData.CurrentFloor == 1)
                    {
                        if (MapSeedData.IsTutorialWorld == false)
                        {
                            Text = "This demo only allows you to explore two floors of this tower.";
                        }
                    }
                }

            }
            else
            {
                Ascend = null;
            }

            ascendtext = new SimpleTextHandler(Text, true, 0.7f, FontSize);

            ascendtext.paragraph.AutoCompleteParagraph();
            ascendtext.paragraph.linemaker.SetAllColours(ColourData.Gold);

            mapgrid = new MapGrid(MapSeedData.CurrentLayout, PickNextLevel);

            lerper = new LerpHandler_Float();

            // The screen starts shifted off to the side and slides into place, and the map grid
            // stays inert until it arrives.
            lerper.SetLerp(true, 1, 0, 3f, false);


            // Clearing KeyIsNew here means the reward animation plays only the first time the map
            // opens after the key is found.
            if (MapSeedData.CurrentLayout.KeyIsNew == true)
            {
                bosskeyreward = new BossKeyReward();
                MapSeedData.CurrentLayout.KeyIsNew = false;
            }

        }



        /// <summary>
        /// Jumps the slide to 0 so the screen appears already in place and the map grid responds on
        /// the next update.
        /// </summary>
        public void InstandtLerp()
        {
            lerper.SetLerp(true, 0,0, 1f, false);
        }

        /// <summary>
        /// Refreshed at the start of every update. Draw reads the cached value to decide whether to
        /// show Continue, so both methods agree within a frame.
        /// </summary>
        bool CanPlay = false;
        public bool UpdateMapScreenManager(Player player, float DeltaTime, out bool GoToNextLevel)
        {
            CanPlay = mapgrid.CanPlay(player);


            GoToNextLevel = false;

            // Nothing responds until the fade alpha reaches exactly 0. The return value is false
            // and GoToNextLevel is false.
            if (Game1.screenfade.fAlpha != 0)
            {
               
                return false;
            }

            if (inventorypopup != null)
            {

                bool _doReset;
                if (inventorypopup.UpateTeamInventoryPopUp(DeltaTime, player, out _doReset))
                {
                    inventorypopup = null;
                }

                // Rebuilding the display lets it pick up items changed by the popup; the popup
                // itself may already have been cleared above.
                if (_doReset == true)
                {
                    deadmansskillitems = new CollectedDeadManDisplay();
                }

                return false;
            }



            Coins.UpdateCurrencyDisplay(DeltaTime, player);

            GoToNextLevel = false;

            lerper.UpdateLerpHandler(DeltaTime);

            Vector2 Offset = new Vector2(lerper.Value * RenderMath.TargetWidth, 0);

            // The panel returning true opens the team popup with no preselected item, passing the
            // extra true flag.
            if (monstersused.UpdateMonstersUsedManager(Offset, player) == true)
            {
                inventorypopup = new TeamInventoryPopUp(SkillItem.Count, true);
                return false;
            }


            // A pending key reward blocks everything below it until its update reports it is
            // finished.
            if (bosskeyreward != null)
            {
                if (bosskeyreward.UpdateBossKeyReward(DeltaTime, player, Offset) == true)
                {
                    bosskeyreward = null;
                }

                return false;
            }

            // SkillItem.Count is a sentinel that means no collected item was chosen this frame.
            // Any other value opens the popup focused on that item.
            SkillItem skillitem = deadmansskillitems.UpdateCollectedDeadManDisplay(player, Offset, DeltaTime);

            if (skillitem != SkillItem.Count)
            {
                inventorypopup = new TeamInventoryPopUp(skillitem);
                return false;
            }



            if (tempinvetory.UpdateTempInventoryDisplay(Offset,player, DeltaTime) == true)
            {
                 inventorypopup = new TeamInventoryPopUp(SkillItem.Count);
                 return false;
            }


            // The map is centred on screen plus the slide offset, and it is only updated once the
            // slide has fully finished.
            if(lerper.Value == 0)
                 mapgrid.UpdateMapGrid(player, Offset + new Vector2(RenderMath.TargetWidth /2, RenderMath.TargetHeight/2), DeltaTime);


            if (mapbuttons != null)
            {
                mapbuttons.UpdateMapButtonManager(DeltaTime, player);
            }

            if (CanPlay == true && Continue != null)
            {
                // Continue is updated at a zero offset, so it ignores the slide, which matches how
                // it is drawn.
                if (Continue.UpdateTextButton(player, Vector2.Zero, DeltaTime) == true)
                {

                    if (IsFloorStart == true)
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);

                        return true;
                    }
                    else
                    {
                        // At most one tutorial starts per click, checked in this order. The later
                        // two also require that no tutorial is active and that the capture flag
                        // was set by the card game.
                        if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
                        {
                            TutorialManager.StartTutorial(TutorialType.IntroducingWeapons_New, player);
                        }
                        else if (CapatureTutorialFlag == true && PStats.TutorialsComplete[22] == false && TutorialManager.ActiveTutorial == TutorialType.Count)
                        {
                            CapatureTutorialFlag = false;

                            TutorialManager.StartTutorial(TutorialType.CatchAPet_New, player);
                        }
                        else if (CapatureTutorialFlag == true && PStats.TutorialsComplete[17] == false && TutorialManager.ActiveTutorial == TutorialType.Count)
                        {
                            // Before the pet tutorial, the RockBat status is forced and the
                            // captured-monster list is replaced with an empty one.
                            player.petmonsters.PetStatus[(int)PetMonsters.RockBat] = (int) PetStatus.RequiresFusionAdventure;
                            player.livestats.capturedmonsters = new System.Collections.Generic.List<CapturedMonster>();


                            CapatureTutorialFlag = false;

                            TutorialManager.StartTutorial(TutorialType.PetMonsterTutorial, player);
                        }
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);

                        // There is no return here, so the method keeps running. Unless a later
                        // branch returns true, it ends with false while GoToNextLevel stays true.
                        GoToNextLevel = true;

                    }
                }
            }

            // The close button only works when there is no Continue button, which is when the map
            // is opened just for viewing.
            if (Continue == null && close.UpdateCloseButton(Vector2.Zero, player) == true)
            {
                if (IsPickingNextLevel == false)
                {
                    MapSeedData.CurrentLocation = new Vector2Int(LevelSelectedAtStart);

                }

                return true;

            }

            // Ascend is only live when the selected room is the exit and it has already been
            // beaten; the draw code applies the same condition.
            if (MapSeedData.GetSelectedRoom().IsExit == true && MapSeedData.GetSelectedRoom().HasBeenBeaten == true)
            {
                if (Ascend != null)
                    if (Ascend.UpdateTextButton(player, Vector2.Zero, DeltaTime) == true)
                    {

                        if (MapSeedData.CurrentLayout.HasKey == true || MapSeedData.IsTutorialWorld == true)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);

                            if (WillExit == true)
                            {
                                // Demo floor 1 outside the tutorial goes to the demo outro. Every
                                // other exit case falls through to the results screen, and both
                                // paths start a fade and return false.
                                if (DebugFlags.IsPremiumPCVersionSteamDEMO == true)
                                {
                                    if (MapSeedData.CurrentFloor == 1)
                                    {
                                        if (MapSeedData.IsTutorialWorld == false)
                                        {
                                            // Go to the demo end screen
                                            Game1.SetNextGameState(GAMESTATE.DemoOutroSetUp);
                                            Game1.screenfade.BeginFade(true);

                                            return false;
                                        }
                                    }
                                    
                                }

                                Game1.SetNextGameState(GAMESTATE.GameResultsSetUp);
                                Game1.screenfade.BeginFade(true);
                            }
                            else
                            {

                                // This flag is set before returning so the next floor setup can
                                // tell that the player arrived by lift.
                                player.livestats.GoingToNextFloorOnLift = true;

                                GoToNextLevel = true;


                                return true;

                            }
                        }
                    }
            }

            return false;


        }


        public void DrawMapScreenManager()
        {

            // This recomputes the same offset the update used, from the lerper's current value.
            Vector2 Offset = new Vector2(lerper.Value * RenderMath.TargetWidth, 0);


            // The colour and alpha are reset on every draw, which overrides the 0.4 alpha set in
            // the constructor.
            blackout.SetAllColours(0.2f, 0, 0.2f);
            blackout.SetAlpha(0.9f);
            blackout.DrawBlackOut(Offset, AssetContainer.pointspritebatch05);


            // An item popup slides the temporary inventory left as its own lerper value drops.
            // Everything drawn after it is pushed right by (1 - value) times the width: at a value
            // of 1 nothing moves, and at 0 the content sits one screen width to the right.
            if (inventorypopup != null)
            {
                if(inventorypopup.IsItems == false)
                    tempinvetory.DrawTempInventoryDisplay(Offset);
                else
                    tempinvetory.DrawTempInventoryDisplay(Offset + new Vector2((1 - inventorypopup.lerper.Value) * -RenderMath.TargetWidth, 0));

                inventorypopup.DrawTeamInventoryPopUp(Offset);

                Offset.X += (1 - inventorypopup.lerper.Value) * RenderMath.TargetWidth;
            }
            else
            {
                tempinvetory.DrawTempInventoryDisplay(Offset);
            }

            deadmansskillitems.DrawCollectedDeadManDisplay(Offset);




            // This mirrors the update: while a key reward is showing, the header, map, buttons and
            // coins are not drawn.
            if (bosskeyreward != null)
            {
                bosskeyreward.DrawBossKeyReward(Offset);

                return;
            }


            if (texthandler != null)
            {
                texthandler.DrawSimpleTextHandler(Offset, 1, AssetContainer.pointspritebatch05);
            }

            if (MapSeedData.GetSelectedRoom().IsExit == true && MapSeedData.GetSelectedRoom().HasBeenBeaten == true)
            {
                ascendtext.DrawSimpleTextHandler(Offset + new Vector2(RenderMath.TargetWidth * 0.5f, 650), 1, AssetContainer.pointspritebatch05);

                if (Ascend != null)
                    Ascend.DrawTextButton(Offset, AssetContainer.pointspritebatch05, 1);
            }

            mapgrid.DrawMapGrid(Offset + new Vector2(RenderMath.TargetWidth / 2, RenderMath.TargetHeight / 2));


            // Continue is drawn at a zero offset, the same as in the update, so it does not slide
            // with the rest.
            if (CanPlay == true&& Continue != null)
                Continue.DrawTextButton(Vector2.Zero, AssetContainer.pointspritebatch05);
            

            // The coin display takes no offset and stays fixed during the slide and the popup.
            Coins.DrawCurrencyDisplay();

            monstersused.DrawMonstersUsedManager(Offset);


            if (mapbuttons != null)
            {
                mapbuttons.DrawMapButtonManager(Offset);
            }

            // The close button is drawn only when Continue is absent, which matches the condition
            // that lets it be pressed.
            if(Continue == null)
            close.DrawCloseButton(Offset, 1, AssetContainer.pointspritebatch05);

        }
    }
}
