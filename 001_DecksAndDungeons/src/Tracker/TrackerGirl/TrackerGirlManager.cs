/*
 * Runs the tracker character's part of the tracker screen in one of three modes chosen once in the
 * constructor: a locked notice, a hunt-timer box that is refreshed every frame, or a dialogue the
 * player taps through. In dialogue mode GetText returns a line and also sets TotalLines, while
 * ThisLine counts the lines already shown. Each new CharacterAndTextManager is therefore built
 * from GetText(player, ThisLine), followed by ThisLine++. Update and Draw branch on the same
 * IsTracking and TrackerIsLocked flags the constructor set. Update returns true when the timed
 * hunt completes, so the owner can rebuild this object from the new state.
 */
namespace DecksAndDungeons.Tracker.TrackerGirl
{
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.GenericUI.CharacterAndText;
    using DecksAndDungeons.Overworld;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.PlayerDir.Tracker;
    using DecksAndDungeons.Tutorials;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Localization;
    using DecksAndDungeons.GenericUI;

    class TrackerGirlManager
    {
        CharacterAndTextManager charactertextmanager;
        /// <summary>
        /// True once the dialogue has nothing left to advance; the locked and tracking modes set it
        /// straight away.
        /// </summary>
        public bool IsOnLastLine;

        /// <summary>
        /// Line count of the current dialogue, rewritten by every GetText call: 5 during the
        /// tracker tutorial, 2 before any hunt has started, and 1 otherwise.
        /// </summary>
        int TotalLines;

        public bool IsTracking;

        /// <summary>
        /// Used only by the locked and tracking modes; it stays null in dialogue mode, which uses
        /// charactertextmanager instead.
        /// </summary>
        SimpleTextBox tbox;
        bool TrackerIsLocked;

        /// <summary>
        /// Index of the next line to ask GetText for, which is one past the line on screen.
        /// </summary>
        int ThisLine;

        public TrackerGirlManager(Player player)
        {
            float scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            ThisLine = 0;
            bool MonsterJobManifested, GoneFinished;
            player.trackerinfo.GetIsTrackerWaitingForJob(player, out MonsterJobManifested, out GoneFinished);

            // Entering during the tracker tutorial marks the tracker as revealed, so the check
            // below lets the tutorial dialogue run instead of the locked notice.
            if (TutorialManager.ActiveTutorial == TutorialType.RevealedTracker)
            {
                player.trackerinfo.HasBeenRevealed = true;
            }

            // Locked mode covers an unrevealed tracker and builds with IsPremiumPCVersionSteamDEMO
            // set. It returns early, so charactertextmanager stays null and IsTracking stays
            // false.
            if (player.trackerinfo.HasBeenRevealed == false || (DebugFlags.IsPremiumPCVersionSteamDEMO))
            {
                TrackerIsLocked = true;
                tbox = new SimpleTextBox(Localization.GetText(775), 500, false, scale);
                IsOnLastLine = true;
                return;
            }

            IsTracking = player.trackerinfo.IsTracking;
            if (IsTracking == false)
            {
                IsOnLastLine = true;

                // GetText runs here and sets TotalLines, which the check a few lines below depends
                // on.
                charactertextmanager = new CharacterAndTextManager(CharacterType.TrackerGirl, GetText(player, ThisLine));

                charactertextmanager.Location = new Vector2(100, 600);



                ThisLine++;
                if (ThisLine < TotalLines)
                {
                    IsOnLastLine = false;
                }
            }
            else
            {
                IsOnLastLine = true;
                bool Test;
                // Shows the remaining hunt time formatted into text 776. The completion flag is
                // not used here; Update reads it every frame.
                tbox = new SimpleTextBox(string.Format(Localization.GetText(776), player.trackerinfo.GetTimeUntilHuntComplete(out Test)), 500, false, scale);
                

            }
        }

        /// <summary>
        /// Picks one of three lines at random: Next(0, 3) yields 0, 1 or 2, and 2 falls to the
        /// default case.
        /// </summary>
        internal static string GetTextFromFailing()
        {
            int i = Game1.Rnd.Next(0, 3);

            switch (i)
            {
                case 0:
                    return Localization.GetText(941);
                case 1:
                    return Localization.GetText(777);
                default:
                    return Localization.GetText(778);
            }
        }


        /// <summary>
        /// Closes the dialogue box. It needs charactertextmanager, which only dialogue mode
        /// creates; the locked and tracking modes leave it null.
        /// </summary>
        public void ShutUp()
        {
            charactertextmanager.DeactivateTextBox();
        }

        /// <summary>
        /// Chooses the line for index ThisLine and sets TotalLines as a side effect. The checks run
        /// in a fixed order and the first match wins: active tracker tutorial, no hunt ever
        /// started, a hunt waiting for results, a manifested job, and finally lines naming the
        /// tracked monster. Only the tutorial and first-hunt branches read ThisLine; the others
        /// pick a line at random.
        /// </summary>
        string GetText(Player player, int ThisLine)
        {
            TotalLines = 1;

            bool MonsterJobManifested, GoneFinished;
            bool WaitingToSeeResults = player.trackerinfo.GetIsTrackerWaitingForJob(player, out GoneFinished, out MonsterJobManifested);

            if (TutorialManager.ActiveTutorial == TutorialType.RevealedTracker)
            {
                TotalLines = 5;

                switch (ThisLine)
                {
                    case 0:
                        return Localization.GetText(779);

                    case 1:
                        return Localization.GetText(780);

                    case 2:
                        return Localization.GetText(781);

                    case 3:
                        return Localization.GetText(782);

                    // Reached for ThisLine 4, the fifth line. Producing it ends the tutorial,
                    // records it in PStats.TutorialsComplete and saves the player before the text
                    // is returned.
                    default:
                        // Done
                        TutorialManager.ActiveTutorial = TutorialType.None;
                        PStats.TutorialsComplete[(int)TutorialType.RevealedTracker] = true;
                        player.SaveThisPlayer();
                        return Localization.GetText(783);
                }
            }

            if ((player.tracking.TotalMonsterTrackingStarted == 0) && !GoneFinished)
            {
                TotalLines = 2;

                if (ThisLine == 0)
                {
                    return Localization.GetText(784);
                }
                else
                {
                    return Localization.GetText(785);
                }
            }

            if (WaitingToSeeResults)
            {
                int i;

                // Next(0, 10) yields 0 to 9, so each of the ten numbered cases has the same
                // chance.
                i = Game1.Rnd.Next(0, 10);

                switch (i)
                {
                    case 0:
                        return Localization.GetText(786);
                    case 1:
                        return Localization.GetText(787);
                    case 2:
                        return Localization.GetText(788);
                    case 3:
                        return Localization.GetText(789);
                    case 4:
                        return Localization.GetText(790);
                    case 5:
                        return Localization.GetText(791);
                    case 6:
                        return Localization.GetText(792);

                    case 7:
                        return Localization.GetText(793);
                    case 8:

                        // Case 8 picks between two lines depending on player.stats.ADisab().
                        if (player.stats.ADisab())
                        {
                            return Localization.GetText(794);
                        }
                        else
                        {
                            return Localization.GetText(795);
                        }
                    case 9:
                        return Localization.GetText(785);
                    default:
                         return Localization.GetText(796);
                }


                
            }

            if (MonsterJobManifested)
            {
                // 0 picks text 797, 2 picks 798, and 1 falls to the else for 799, so each has a
                // one-in-three chance.
                int i = Game1.Rnd.Next(0, 3);

                if (i == 0)
                {
                    return Localization.GetText(797);
                }
                else if (i == 2)
                {
                    return Localization.GetText(798);
                }
                else
                {
                    return Localization.GetText(799);
                }
            }
            else
            {
                // Next(0, 6) yields 0 to 5, and 5 goes to the default case. Every line here has
                // the tracked monster's display name formatted into it.
                int i = Game1.Rnd.Next(0, 6);

                string DisplayString = EnemyData.GetEnemyDisplayName(player.trackerinfo.GetTrackedMonster());

                switch (i)
                {
                    case 0:
                        return string.Format(Localization.GetText(800),DisplayString);
                    case 1:
                        return string.Format(Localization.GetText(801), DisplayString);
                    case 2:
                        return string.Format(Localization.GetText(802), DisplayString);
                    case 3:
                        return string.Format(Localization.GetText(803), DisplayString);
                    case 4:
                        return string.Format(Localization.GetText(804), DisplayString);
                    default:
                        return string.Format(Localization.GetText(805), DisplayString);

                }
            }
        }

        /// <summary>
        /// Per-frame update. It returns true only in tracking mode, when GetTimeUntilHuntComplete
        /// reports the hunt complete. The locked and dialogue modes always return false.
        /// </summary>
        public bool UpdateTrackerGirlManager(float DeltaTime, Player player)
        {
            if (IsTracking || TrackerIsLocked)
            {
                if (TrackerIsLocked)
                {
                    tbox.UpdateSimpleTextBox(DeltaTime, player);
                }
                else
                {
                    bool IsTaskComplete;
                    // The remaining time is formatted again every frame, so the countdown stays
                    // current.
                    tbox.SetNewText(string.Format(Localization.GetText(776), player.trackerinfo.GetTimeUntilHuntComplete(out IsTaskComplete)));

                    return IsTaskComplete;
                }
            }
            else
            {
                // Dialogue only advances while more lines remain; charactertextmanager exists in
                // this mode because the constructor built it.
                if (IsOnLastLine == false && charactertextmanager != null)
                {
                    if (charactertextmanager.IsComplete() && TotalLines == 1)
                    {
                        IsOnLastLine = true;
                    }

                    // A released tap (X > 0) advances only if TryToCompleteParagraphe also returns
                    // true. For a multi-line dialogue the next manager is built from GetText. For
                    // example, with TotalLines 2, ThisLine goes from 1 to 2 and 2 >= 2 sets
                    // IsOnLastLine.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0 && charactertextmanager.TryToCompleteParagraphe())
                    {
                        if (TotalLines > 1)
                        {
                            charactertextmanager = new CharacterAndTextManager(CharacterType.TrackerGirl, GetText(player, ThisLine));
                            charactertextmanager.Location = new Vector2(100, 600);
                            ThisLine++;

                            if (ThisLine >= TotalLines)
                            {
                                IsOnLastLine = true;
                            }
                        }
                        else
                        {
                            IsOnLastLine = true;
                        }
                    }
                }

                // Also runs on the last line so the text keeps animating. The second argument is
                // true only once the screen fade alpha has reached 0.
                charactertextmanager.UpdateCharacterAndTextManager(DeltaTime, Game1.screenfade.fAlpha == 0);
            }

            return false;
        }

        /// <summary>
        /// Offset moves only the tracking box; the locked box and the dialogue draw at fixed
        /// positions.
        /// </summary>
        public void DrawTrackerGirlManager(Vector2 Offset)
        {
            if (IsTracking || TrackerIsLocked)
            {
                if (TrackerIsLocked)
                {
                    tbox.DrawSimpleTextBox(new Vector2(256, 200));
                }
                else
                {
                    tbox.DrawSimpleTextBox(new Vector2(512, 500) + Offset);
                }
            }
            else
            {
                charactertextmanager.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch);
            }
        }
    }
}
