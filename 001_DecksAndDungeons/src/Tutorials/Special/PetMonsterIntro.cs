/*
 * Scripts an intro level for pet monsters. The constructor makes sure a pet exists and is
 * selected, locks most player and enemy actions, and opens the first of two dialogue lines.
 * UpdatePetMonsterIntro steps Index from 0 to 2 as the lines are read and frees movement after the
 * second line. BeatLevel lifts the remaining locks, which makes the update return true. SetUpFloor
 * carves a fixed pattern of non-floor tiles into the level grid.
 */
namespace DecksAndDungeons.Tutorials.Special
{
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.DungeonGen;
    using DecksAndDungeons.DungeonTiles;
    using DecksAndDungeons.GenericUI.CharacterAndText;
    using DecksAndDungeons.GamePlay;
    using DecksAndDungeons.GamePlay.Hero;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.PlayerDir.Mnstr;
    using Microsoft.Xna.Framework;
    using GalvoVio;
    using GalvoVio.Localization;
    using System;
    class PetMonsterIntro
    {
        /// <summary>
        /// Dialogue step: 0 is the first line, 1 the second line, and 2 means the popup has closed.
        /// </summary>
        int Index;
        SimpleCharacterAndTextPopUp simplecharacterandtext;
        public PetMonsterIntro(Player player)
        {
            FeatureFlags.CanOnlyAttackThis = null;

            //add a monster and make sure it's selected for buddies
            if (player.petmonsters.pets.Count == 0)
            {
                // The added pet is a ResidentEye at grid position (23, 11).
                player.petmonsters.pets.Add(new MonsterPet(CharacterType.ResidentEye, 0, new Vector2Int(23, 11), 0));
            }

            if (player.petmonsters.GetSelectedPetMonster_MonsterPet() == null)
            {
                // With no selected pet, the first pet becomes the hero buddy and
                // GameFlags.ScrubAllMonsterPens is set.
                player.petmonsters.pets[0].SelectedHeroBuddy = true;
                GameFlags.ScrubAllMonsterPens = true;
            }

            //always force new pet if in premium
            if (DebugFlags.IsPremiumPCVersion)
            {
                HeroManager.ForceNewPet = 0;
            }

            // These locks stay on until the dialogue or BeatLevel lifts them.
            FeatureFlags.BlockPlayerRotation = true;
            FeatureFlags.BlockQuitGame = true;
            FeatureFlags.BlockPlayerMovement = true;
            FeatureFlags.InGameCardsDisabled = true;
            FeatureFlags.SkipAllEnemyTurns = true;
            FeatureFlags.InGameShuffleBttonBlocked = true;
            FeatureFlags.BlockEnemyMovementAndAttacks = true;

            string t = Localization.GetText(824);

            simplecharacterandtext = new SimpleCharacterAndTextPopUp(new CharacterAndTextManager(CharacterType.OldAdventurer, t, _ParaWidth: 0.7f));
        }
        /// <summary>
        /// Returns true once SkipAllEnemyTurns has been cleared, which in this class happens only
        /// in BeatLevel.
        /// </summary>
        public bool UpdatePetMonsterIntro(Player player, float DeltaTime)
        {
            if (Index < 2)
            {
                bool PressedStart;

                // The last argument is true only on the first line. At Index 1, a true result
                // closes the popup, frees movement and moves on to Index 2.
                if (simplecharacterandtext.UpdateSimpleCharacterAndTextPopUp(DeltaTime, player, out PressedStart, Index == 0))
                {
                    if (Index == 1)
                    {
                        Index++;
                        simplecharacterandtext = null;
                        FeatureFlags.BlockPlayerMovement = false;
                    }
                }

                // At Index 0 the start press swaps in the second line. The completion check above
                // has already run, so the switch to Index 1 cannot also close the popup in the
                // same frame.
                if (PressedStart)
                {
                    if (Index == 0)
                    {
                        Index++;

                        simplecharacterandtext.Replace(new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(825), _ParaWidth: 0.7f));
                    }
                }
            }

            return !FeatureFlags.SkipAllEnemyTurns;
        }

        /// <summary>
        /// Lifts all seven locks set in the constructor, but only once Index is past 0. While the
        /// first line is still open, nothing changes.
        /// </summary>
        public void BeatLevel()
        {
            if (Index > 0)
            {
                FeatureFlags.BlockPlayerMovement = false;
                FeatureFlags.InGameCardsDisabled = false;
                FeatureFlags.SkipAllEnemyTurns = false;
                FeatureFlags.BlockEnemyMovementAndAttacks = false;
                FeatureFlags.BlockPlayerRotation = false;
                FeatureFlags.BlockQuitGame = false;
                FeatureFlags.InGameShuffleBttonBlocked = false;
            }
        }

        /// <summary>
        /// Clears IsFloor on a fixed set of cells, leaves first index 5 untouched, and sets
        /// tiletype to TileType.Count on [8, 3] and [8, 4]. The highest index used is [9, 5], so
        /// the array needs at least 10 by 6 cells or an IndexOutOfRangeException is thrown.
        /// </summary>
        internal static void SetUpFloor(TileDescription[,] tiles)
        {
            tiles[1, 1].IsFloor = false;
            tiles[1, 2].IsFloor = false;
            tiles[1, 3].IsFloor = false;

            tiles[2, 1].IsFloor = false;

            tiles[3, 1].IsFloor = false;
            tiles[3, 2].IsFloor = false;
            tiles[3, 3].IsFloor = false;
            tiles[4, 1].IsFloor = false;
            tiles[4, 2].IsFloor = false;
            tiles[4, 3].IsFloor = false;

            tiles[6, 2].IsFloor = false;
            tiles[6, 3].IsFloor = false;

            tiles[7, 2].IsFloor = false;
            tiles[7, 3].IsFloor = false;
            tiles[7, 4].IsFloor = false;

            tiles[8, 2].IsFloor = false;
            tiles[8, 3].IsFloor = false;
            tiles[8, 4].IsFloor = false;
            tiles[8, 5].IsFloor = false;


            tiles[9, 3].IsFloor = false;
            tiles[9, 4].IsFloor = false;
            tiles[9, 5].IsFloor = false;


            tiles[8, 3].tiletype = TileType.Count;
            tiles[8, 4].tiletype = TileType.Count;
        }

        internal static void PlaceItems()
        {
        }

        public void DrawPetMonsterIntro()
        {
            // Nothing is drawn once the popup has closed at Index 2.
            if (simplecharacterandtext != null)
            {
                simplecharacterandtext.DrawSimpleCharacterAndTextPopUp();
            }
        }

    }

}
