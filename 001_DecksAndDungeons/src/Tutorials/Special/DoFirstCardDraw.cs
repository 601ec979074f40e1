/*
 * Runs a five-step tutorial (Index 0 to 4) that takes the player from the overworld into the
 * store's card section, lets them open cards, and brings them back to the overworld. The
 * constructor tops up GC, raises a set of FeatureFlags that lock the UI down, and starts an intro
 * speech. UpdateDoFirstCardDraw is called every frame and returns true once the overworld is
 * reached again. Each step lifts only the flag the next action needs. DrawDoFirstCardDraw renders
 * the blackout and speech plus a step-specific pointer. EndThis lowers the flags afterwards.
 */
using System;

namespace DecksAndDungeons.Tutorials.Special
{
    /// <summary>
    /// this tuotiriual is supposed to be triggered if you don't have enough cards to fly past the tutorial limit when the rest of the tutorials are
    /// complete.
    /// You should have just fought your only monster and won a free drawing of cards. The tutorial should follow that free draw!
    /// </summary>
    class DoFirstCardDraw
    {
        DecksAndDungeons.GenericUI.BlackOut blackout;
        DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager charactertext;
        GalvoVio.LerpHandler_Float lerper;
        /// <summary>
        /// Current tutorial step. Update tests the steps in ascending order, so a step entered this
        /// frame also runs its own block in the same frame.
        /// </summary>
        int Index;
        /// <summary>
        /// Seconds spent in step 3 or step 4. It is reset to zero on entering each of those steps.
        /// </summary>
        float Timer;
        DecksAndDungeons.GenericUI.FingerPointer fingerpointer;
        public DoFirstCardDraw(Player player)
        {
            // Tops the balance up only when it is under 100. The amount given is 100 minus the
            // current balance plus 1, so a balance of 40 is given 61.
            if (player.stats.GetGC(true) < 100)
            {
                player.stats.Givegc(100 - player.stats.GetGC(true) + 1);
            }


            Timer = 0;
            // These flags stay raised until a step or EndThis clears them. That keeps the player
            // on the store's card section with saving, shortcuts and floor taps disabled.
            FeatureFlags.BlockIAPStoreExit = true;
            FeatureFlags.LockIAPStoreToJustCards = true;
            FeatureFlags.BlockOverWorldFloorTaps = true;
            FeatureFlags.BlockShortcut_Breeding = true;
            FeatureFlags.BlockShortcut_Settings = true;
            FeatureFlags.BlockShortcut_Weapons = true;
            FeatureFlags.BlockShortcut_LevelSelect = true;

            FeatureFlags.BlockShortcut_Store = true;

            FeatureFlags.SaveBlocked = true;

            FeatureFlags.BlockIAPCardDecks = true;

            FeatureFlags.BlockTopBar = true;

            lerper = new GalvoVio.LerpHandler_Float();
            // Drives the speech's slide-in. The draw offsets the speech by lerper.Value * 1024,
            // and step 0 waits for Value to reach 0.
            lerper.SetLerp(true, 1, 0, 3, false);
            blackout = new GenericUI.BlackOut(768);
            Index = 0;

            // Only this first speech uses GameFlags.GetTextBubbleSize(). Each later speech passes
            // -1 for that argument.
            charactertext = new DecksAndDungeons.GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(813), 0.7f, GameFlags.GetTextBubbleSize(), false);

            blackout.SetAlpha(false,0.3f,0,0.7f);

            FeatureFlags.BlockOverWorldScroll = true;


        }

        /// <summary>
        /// Lowers the flags the constructor raised. BlockOverWorldScroll is not among them, because
        /// the step 1 to 2 transition lowers it.
        /// </summary>
        public void EndThis()
        {
            FeatureFlags.BlockIAPStoreExit = false;
            FeatureFlags.LockIAPStoreToJustCards = false;
            FeatureFlags.BlockOverWorldFloorTaps = false;
            FeatureFlags.BlockShortcut_Breeding = false;
            FeatureFlags.BlockShortcut_Settings = false;
            FeatureFlags.BlockShortcut_Weapons = false;
            FeatureFlags.BlockShortcut_LevelSelect = false;
            FeatureFlags.BlockShortcut_Store = false;
            FeatureFlags.SaveBlocked = false;
            FeatureFlags.BlockTopBar = false;
            FeatureFlags.BlockIAPCardDecks = false;
        }

        /// <summary>
        /// returns true when done
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateDoFirstCardDraw(float DeltaTime,Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            blackout.UpdateColours(DeltaTime);
            // The second argument is true only once the slide-in has finished.
            charactertext.UpdateCharacterAndTextManager(DeltaTime, lerper.Value == 0);


            // Step 0 advances on a tap only after the slide-in reaches 0 and the current paragraph
            // reports complete.
            if (Index == 0 && lerper.Value == 0 && player.player.touchinput.ReleaseTapArray[0].X > 0 && charactertext.TryToCompleteParagraphe())
            {
                Index = 1;
                fingerpointer = new GenericUI.FingerPointer(0.3f);
                // Only the store shortcut is unblocked, so the pointed-at store button is the one
                // shortcut that responds.
                FeatureFlags.BlockShortcut_Store = false;
                charactertext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(814), 0.7f, -1, false);

            }
            if (Index== 1)
            {
                fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);
                // Any game state other than the overworld is taken as the player having left for
                // the store.
                if (Game1.gamestate != GAMESTATE.OverWorld)
                {
                    Index = 2;
                    FeatureFlags.BlockTopBar = false;
                    lerper = new GalvoVio.LerpHandler_Float();
                    lerper.SetLerp(true, 1, 0, 3, false);
                    charactertext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(815), 0.7f, -1, false);

                    fingerpointer = new GenericUI.FingerPointer(1f);

                    FeatureFlags.BlockOverWorldScroll = false;

                    fingerpointer.vLocation = new Microsoft.Xna.Framework.Vector2(700, 600);
                }

            }
            if (Index == 2 && player.player.touchinput.ReleaseTapArray[0].X > 0 && charactertext.TryToCompleteParagraphe())
            {
                // A large negative X makes every ReleaseTapArray[0].X > 0 check fail for the rest
                // of the frame, so this tap cannot also act in step 3.
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
                Index = 3;
                Timer = 0;
                // The premium PC build uses 0.25 for this speech's third argument, and the other
                // builds use 0.3.
                if (DebugFlags.IsPremiumPCVersion)
                {
                    charactertext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(816), 0.25f, -1, false);
                }
                else
                {
                    charactertext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(816), 0.3f, -1, false);
                }
                
                FeatureFlags.BlockIAPCardDecks = false;
            }
            if (Index== 3)
            {
                Timer += DeltaTime;
                // For the first 0.8 seconds of step 3, every tap is overwritten, so a lingering
                // tap cannot hit the card decks that were just unblocked.
                if (Timer < 0.8f)
                {
                    player.player.touchinput.ReleaseTapArray[0].X = -10000;
                }
                fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);
                // The step ends when the previous game state is OpenCards, which means the
                // card-opening screen has just been left.
                if (Game1.Previousgamestate == GAMESTATE.OpenCards)
                {
                    FeatureFlags.BlockIAPCardDecks = true;
                    Index = 4;
                    charactertext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(817), 0.4f, -1, false);

                    blackout.SetAlpha(0.7f);
                    Timer = 0;
                }
            }
            if (Index== 4)
            {
                Timer += DeltaTime;
                // Needs 0.8 seconds in this step and a tap. The next-state check stops a second
                // tap from restarting the transition and fade once they have begun.
                if (Timer > 0.8f && Game1.GetNextGameState() != GAMESTATE.OverWorld && player.player.touchinput.ReleaseTapArray[0].X>0)
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorld);
                    Game1.screenfade.BeginFade(true);
                    FeatureFlags.BlockIAPStoreExit = false;
                }
                // Returns true only when the transition has actually reached the overworld, not
                // when it is requested.
                if (Game1.gamestate == GAMESTATE.OverWorld)
                {
                    return true;
                }
            }
            return false;
        }

        public void DrawDoFirstCardDraw()
        {
            blackout.DrawBlackOut(Microsoft.Xna.Framework.Vector2.Zero, AssetContainer.pointspritebatch05);
            // The speech x position is 100 + Value * 1024. With Value 1 it sits at 1124, and it
            // slides to 100 as Value falls to 0.
            charactertext.DrawCharacterAndTextManager(new Microsoft.Xna.Framework.Vector2(100 + lerper.Value * 1024, 600), AssetContainer.pointspritebatch05,false);

            if (Index == 1)
            {
                Overworld.OverworldManager.shortcutrmanager.TutorialDraw();
                // In step 1 the shortcut bar is drawn again above the blackout, with the pointer
                // on the store button.
                fingerpointer.DrawFingerPointer(Overworld.ShortCuts.ShortCutManager.StoreButtonLocation, true);
            }
            if (Index == 3)
            {
                // vLocation is zeroed each frame so the card-view pointer is drawn from the fixed
                // point passed below.
                fingerpointer.vLocation = Microsoft.Xna.Framework.Vector2.Zero;
                IAPStore.IAPSUmmary.IAPSummaryManager.cardviewmanegr.DrawCardViewTutorialManager(IAPStore.IAPSUmmary.IAPSummaryManager.LastOffset, 0);
                fingerpointer.DrawFingerPointer(new Microsoft.Xna.Framework.Vector2(600, 500));
            }

        }

    }
}
