/*
 * Guides the player to the monster pen to assign a pet, saves progress, then points them to level
 * select. It uses a static step counter, Index 0 to 4. The constructor blocks most overworld input
 * except the monster pen. UpdateKeepAndUseMonster advances the steps from the captured-monster
 * count, the last selected tile type, the selected pet and the game state. Step 2 saves the game
 * and marks tutorial slot 5 done. The static CheckTileSekection reads the same Index to test taps
 * during steps 1 and 2. EndThis lowers the flags afterwards.
 */
using System;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Overworld.OverworldSelection;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Tutorials.Special
{
    class KeepAndUseMonster
    {
        GenericUI.FingerPointer fingerpointer;
        GenericUI.SimpleTextBox simpletextbox;
        GenericUI.CharacterAndText.CharacterAndTextManager character;

        /// <summary>
        /// Static so that CheckTileSekection can read the step without an instance. Each new
        /// instance resets it to 0.
        /// </summary>
        static int Index;
        /// <summary>
        /// Y position of the top text box, used for the first three messages.
        /// </summary>
        float BHEight;

        public KeepAndUseMonster()
        {
           
            Index = 0;

          
            FeatureFlags.BlockOverWorldFloorTaps = true;
            FeatureFlags.BlockTopBar = true;
            FeatureFlags.BlockShortcut_Weapons = true;
            FeatureFlags.BlockShortcut_Settings = true;
            FeatureFlags.BlockShortcut_Store = true;
            FeatureFlags.BlockShortcut_Breeding = true;
            FeatureFlags.BlockCloseMonsterAssign = true;
            FeatureFlags.BlockExitFromMap = true;
            FeatureFlags.BlockShortcut_LevelSelect = true;
            FeatureFlags.BlockWorldTapsApartFromMonsterPen = true;
            FeatureFlags.BlockOverWorldScroll = true;

            fingerpointer = new GenericUI.FingerPointer(0);

            Index = 0;

            simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(820), 800, true, 3f, true);
            BHEight = 80;
            simpletextbox.Location= new Vector2(512, BHEight);
        }

        public void UpdateKeepAndUseMonster(float DeltaTime, Player player)
        {
            if (simpletextbox != null)
            {
                simpletextbox.UpdateSimpleTextBox(DeltaTime, player);
            }

            // Step 0 ends only when the player has no captured monsters left.
            if (Index == 0 && player.livestats.capturedmonsters.Count == 0)
            {
                Index = 1;
                simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(821), 800, true, 3f, true);
                simpletextbox.Location = new Vector2(512, BHEight);
                FeatureFlags.BlockOverWorldFloorTaps = false;
                simpletextbox.lerpontoscreen.SetDelay(0.3f);
                fingerpointer = new GenericUI.FingerPointer(0);
                // Points at the tile one left and one up from the first pet's overworld location,
                // so pets must hold at least one entry. For example, a pet at (5,4) puts the
                // pointer on tile (4,3), which is then converted to screen space.
                fingerpointer.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(player.petmonsters.pets[0].LocationInOverworld.X - 1, player.petmonsters.pets[0].LocationInOverworld.Y - 1));
                fingerpointer.vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(fingerpointer.vLocation);

                

            }

            if (Index == 1) //wait for tap on monster pen!
            {
                fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);
                // Step 1 ends when the last selected overworld tile is a monster pen.
                if (OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.MonsterPen)
                {
                    fingerpointer = null;
                    fingerpointer = new GenericUI.FingerPointer(1);
                    fingerpointer.vLocation = new Vector2(800, 600);
                    Index = 2;
                    simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(822), 800, true, 3f, true);
                    simpletextbox.Location = new Vector2(512, BHEight);
                    simpletextbox.lerpontoscreen.SetDelay(0.3f);



                }

            }
            if (Index == 2)//wait to s3elect monster in pen!
            {
                fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);
                // The pointer is pinned to (800, 660) every frame, overriding the (800, 600) set
                // on entry.
                fingerpointer.vLocation = new Vector2(800, 660);

                // Step 2 ends when a pet monster is selected. Closing the assign screen is allowed
                // from then on.
                if (player.petmonsters.GetSelectedPetMonster_MonsterPet() != null)
                {
                    FeatureFlags.BlockCloseMonsterAssign = false;

                    simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(823), 800, true, 3f, true);

                    // The last message is placed near the bottom. With a ratio Y of 1 it sits at
                    // 768 - 50 = 718.
                    simpletextbox.Location = new Vector2(512, 768 - 50 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                    simpletextbox.lerpontoscreen.SetDelay(0.3f);

                    FeatureFlags.SaveBlocked = false;
                    // Saving is unblocked and tutorial slot 5 is marked complete before
                    // SaveThisPlayer runs.
                    PStats.TutorialsComplete[5] = true;
                    player.SaveThisPlayer();

                    FeatureFlags.BlockWorldTapsApartFromMonsterPen = false;
                    // From here only level select stays open among the blocked routes, and floor
                    // taps are blocked again.
                    FeatureFlags.BlockOverWorldFloorTaps = true;

                    FeatureFlags.BlockShortcut_LevelSelect = false;

                    AnnalyticsEvents.CompletedTutorial04_Save_(player);
                    Index = 3;
                    fingerpointer = new GenericUI.FingerPointer(1);
                }
            }
            // Step 3 ends on reaching level select. Both UI pieces are dropped, so step 4 draws
            // nothing.
            if (Index == 3)//wait for go to level select!
            {
                fingerpointer.UpdateFingerPointer(DeltaTime * 0.5f);
                if (Game1.gamestate == GAMESTATE.LevelSelect)
                {

                    fingerpointer = null;
                    simpletextbox = null;
                    Index = 4;
                }
            }





        }
        /// <summary>
        /// Only in steps 1 and 2 can this return true, and only when the selected tile, resolved to
        /// its parent entry if it is a child, is not the first pet's overworld location. In every
        /// other step it returns false.
        /// </summary>
        public static bool CheckTileSekection(Player player, Vector2Int LastSelected)
        {
            if (Index == 2 || Index == 1)
            {
                // Child layout entries are mapped to their parent, so any tile of a multi-tile
                // object compares as the object's root location.
                if (Overworld.verWorldRendering.OverWorldRenderManager.maplayout.GetLayoutEntry(LastSelected).IsChild)
                {
                    LastSelected = Overworld.verWorldRendering.OverWorldRenderManager.maplayout.GetLayoutEntry(LastSelected).GetParentLocation();

                }

                if (!LastSelected.CompareMatches(player.petmonsters.pets[0].LocationInOverworld))
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Lowers the overworld flags and also clears CanOnlyAttackThis, ForceThisCard and
        /// DrawPointerAtCard.
        /// </summary>
        public void EndThis()
        {
            FeatureFlags.CanOnlyAttackThis = null;
            FeatureFlags.SaveBlocked = false;
            FeatureFlags.BlockOverWorldFloorTaps = false;
            FeatureFlags.BlockTopBar = false;
            FeatureFlags.BlockShortcut_Weapons = false;
            FeatureFlags.BlockShortcut_Settings = false;
            FeatureFlags.BlockShortcut_Store = false;
            FeatureFlags.BlockShortcut_Breeding = false;
            FeatureFlags.BlockExitFromMap = false;
            FeatureFlags.BlockShortcut_LevelSelect = false;
            FeatureFlags.ForceThisCard = -1;
            FeatureFlags.DrawPointerAtCard = false;
            FeatureFlags.BlockOverWorldScroll = false;
        }

        public void DrawKeepAndUseMonster()
        {
            if (simpletextbox != null)
            {
                // Passes Vector2.Zero because each box already carries its own Location.
                simpletextbox.DrawSimpleTextBox(Vector2.Zero);
            }
            if (fingerpointer != null)
            {
                // Step 1 and step 2 draw from the pointer's own vLocation. Other steps aim at the
                // campaign shortcut.
                if (Index == 1)
                    fingerpointer.DrawFingerPointer(Vector2.Zero, true);
                else if (Index == 2)
                    fingerpointer.DrawFingerPointer(Vector2.Zero);
                else
                    fingerpointer.DrawFingerPointer(ShortCutManager.CampaignButtonLocation, true);

            }

        }

    }
}
