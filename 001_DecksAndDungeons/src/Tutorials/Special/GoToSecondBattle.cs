/*
 * Shows a character speech and a pointer at the campaign shortcut, with floor taps, the top bar,
 * map exit and the weapons, settings, store and breeding shortcuts blocked. The constructor raises
 * those flags, and EndThis lowers the same seven. The update and draw methods only animate and
 * render the speech and pointer. Nothing here moves the player on.
 */
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Overworld.ShortCuts;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Tutorials.Special
{
    class GoToSecondBattle
    {
        GenericUI.FingerPointer fingerpointer;
        GenericUI.SimpleTextBox simpletextbox;
        GenericUI.CharacterAndText.CharacterAndTextManager character;
        public GoToSecondBattle()
        {
            FeatureFlags.BlockOverWorldFloorTaps = true;
            FeatureFlags.BlockTopBar = true;
            FeatureFlags.BlockShortcut_Weapons = true;
            FeatureFlags.BlockShortcut_Settings = true;
            FeatureFlags.BlockShortcut_Store = true;
            FeatureFlags.BlockShortcut_Breeding = true;
            FeatureFlags.BlockExitFromMap = true;

            // Uses the text bubble size from GetTextBubbleSize(true). The speech has a 0.3 value
            // where the other tutorials' speeches use up to 0.7.
            character = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.BarretNoArm, GalvoVio.Localization.Localization.GetText(819), 0.3f, GameFlags.GetTextBubbleSize(true), false);
            fingerpointer = new GenericUI.FingerPointer(0);

        }

        public void EndThis()
        {
            FeatureFlags.BlockOverWorldFloorTaps = false;
            FeatureFlags.BlockTopBar = false;
            FeatureFlags.BlockShortcut_Weapons = false;
            FeatureFlags.BlockShortcut_Settings = false;
            FeatureFlags.BlockShortcut_Store = false;
            FeatureFlags.BlockShortcut_Breeding = false;
            FeatureFlags.BlockExitFromMap = false;
        }
        /// <summary>
        /// returns false while in progress. true when done
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="player"></param>
        /// <returns></returns>
        public bool UpdateGoToSecondBattle(ref float DeltaTime, Player player)
        {
            // Passes true as the second argument every frame, whereas DoFirstCardDraw passes it
            // only after its slide-in finishes.
            character.UpdateCharacterAndTextManager(DeltaTime, true);
            // Halving DeltaTime runs the pointer animation at half speed, as the other overworld
            // tutorials do.
            fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);

            return false;
 
        }

        public void DrawGoToSecondBattle()
        {
            fingerpointer.DrawFingerPointer(ShortCutManager.CampaignButtonLocation, true);

            // The speech is drawn at (100, 630) on the same sprite batch DoFirstCardDraw uses.
            character.DrawCharacterAndTextManager(new Vector2(100, 630), AssetContainer.pointspritebatch05, false);
        }


    }
}
