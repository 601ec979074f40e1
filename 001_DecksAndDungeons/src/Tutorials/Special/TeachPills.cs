/*
 * Walks the player through a scripted sequence that follows the game state. In the overworld it
 * shows a character line and a finger pointer at the campaign button; at night it points at the
 * pill location. Index records the step: 0 before the overworld, 1 in the overworld, 2 at night
 * and 3 when done. The constructor blocks several overworld controls, and LiftConstructorLocks
 * frees them just before UpdateTeachPills returns true. That happens when stamina is available at
 * night, or as soon as gameplay is reached.
 */
namespace DecksAndDungeons.Tutorials.Special
{
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.DungeonGen;
    using DecksAndDungeons.DungeonTiles;
    using DecksAndDungeons.GenericUI;
    using DecksAndDungeons.GenericUI.CharacterAndText;
    using DecksAndDungeons.GamePlay;
    using DecksAndDungeons.GamePlay.Hero;
    using DecksAndDungeons.NightTime;
    using DecksAndDungeons.Overworld.ShortCuts;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.PlayerDir.Mnstr;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Localization;
    using System;
    class TeachPills
    {
        FingerPointer fingerpointer;
        BlackOut blackout;
        public int Index;
        CharacterAndTextManager character;

        public TeachPills()
        {
            blackout = new BlackOut(768);

            FeatureFlags.BlockOverWorldFloorTaps = true;
            FeatureFlags.BlockTopBar = true;
            FeatureFlags.BlockShortcut_Weapons = true;
            FeatureFlags.BlockShortcut_Settings = true;
            FeatureFlags.BlockShortcut_Store = true;
            FeatureFlags.BlockShortcut_Breeding = true;
            FeatureFlags.BlockExitFromMap = true;
            FeatureFlags.BlockSpendQForStamina = true;
        }

        public bool UpdateTeachPills(float DeltaTime, Player player)
        {
            if (Game1.gamestate == GAMESTATE.OverWorld)
            {
                // The first overworld frame opens the dialogue and the pointer and moves to step
                // 1.
                if (Index == 0)
                {
                    Index = 1;
                    character = new CharacterAndTextManager(CharacterType.Gonky, Localization.GetText(826), _ParaWidth: 0.7f);
                    fingerpointer = new FingerPointer(0);
                }

                // Every overworld frame with stamina available spends one use, so stamina is
                // drained one use per frame until HasStamina reports none.
                if (player.stats.stamina.HasStamina(Game1.timemanager, false, out bool IsfreeAdvert))
                {
                    player.stats.stamina.UseStamina(Game1.timemanager);
                }
            }
            else if (Game1.gamestate == GAMESTATE.NightTime)
            {
                // The first night frame drops the dialogue, creates a fresh pointer for the pill,
                // keeps map exit blocked and moves to step 2.
                if (Index == 1 || character != null)
                {
                    character = null;
                    fingerpointer = new FingerPointer(0);
                    FeatureFlags.BlockExitFromMap = true;
                    Index = 2;
                }

                if (Index == 2)
                { 

                    // Step 2 ends as soon as stamina is available again: the locks are lifted, the
                    // pointer removed and true returned.
                    if (player.stats.stamina.HasStamina(Game1.timemanager, false, out bool IsfreeAdvert))
                    {
                        Index = 3;

                        LiftConstructorLocks();

                        fingerpointer = null;
                        return true;
                    }
                }
            }
            else if (Game1.gamestate == GAMESTATE.GamePlay)
            {
                // Reaching gameplay ends the tutorial straight away and lifts the constructor
                // locks.
                LiftConstructorLocks();
                return true;
                
            }

            if (character != null)
            {
                character.UpdateCharacterAndTextManager(DeltaTime, true);
            }

            if (fingerpointer != null)
            {
                fingerpointer.UpdateFingerPointer(DeltaTime);
            }

            return false;
        }

        /// <summary>
        /// Clears all eight flags the constructor set.
        /// </summary>
        void LiftConstructorLocks()
        {
            FeatureFlags.BlockExitFromMap = false;
            FeatureFlags.BlockOverWorldFloorTaps = false;
            FeatureFlags.BlockTopBar = false;
            FeatureFlags.BlockShortcut_Weapons = false;
            FeatureFlags.BlockShortcut_Settings = false;
            FeatureFlags.BlockShortcut_Store = false;
            FeatureFlags.BlockShortcut_Breeding = false;
            FeatureFlags.BlockExitFromMap = false;
            FeatureFlags.BlockSpendQForStamina = false;
        }

        /// <summary>
        /// Step 1 points at ShortCutManager.CampaignButtonLocation. Step 2 points at
        /// MorningComes.PillLoc moved down by 40 times ScreenRatioUpwardsMultiplier.Y. Steps 0 and
        /// 3 draw no pointer.
        /// </summary>
        public void DrawTeachPills()
        {
            if (Index == 1)
            {
                fingerpointer.DrawFingerPointer(ShortCutManager.CampaignButtonLocation);
            }

            if (Index == 2)
            {
                fingerpointer.DrawFingerPointer(MorningComes.PillLoc + new Vector2(0, 40 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }

            if (character != null)
            {
                // The dialogue stays at a fixed screen position and disappears once the night step
                // drops it.
                character.DrawCharacterAndTextManager(new Vector2(100, 630f), AssetContainer.pointspritebatch05);
            }

        }


    }

}
