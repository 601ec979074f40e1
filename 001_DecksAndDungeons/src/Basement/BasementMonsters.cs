/*
 * Builds one BasementMonster entry for each pet in the player's basement list. Each entry gets a
 * column index and a row count for placement, and pets the collection ranks as best get a crown.
 * The basement screen reads the list, Rows and MaxPerRow. It calls CheckMonsters to drop entries
 * after a transfer, CheckTile to resolve taps, and the update and draw loops every frame. Drawing
 * also puts a translucent marker and an Inspect button on the entry the controller has selected.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Basement.Monsters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.Basement
{
    class BasementMonsters
    {

        /// <summary>
        /// Public so the screen can count and index it directly; its order follows BasementPets at
        /// construction.
        /// </summary>
        public List<BasementMonster> basementmonsters;
        /// <summary>
        /// Recomputed in the constructor while entries are placed; the screen reads it once to size
        /// the generated layout.
        /// </summary>
        public int Rows = 1;
        public int MaxPerRow = 8;

        private GameObject ControllerTarget;
        private TextButton Inspect;



        public BasementMonsters(Player player)
        {
            basementmonsters = new List<BasementMonster>();
            Inspect = new TextButton( "Inspect", 200 );
            Inspect.AddControllerButton( GameFlags.GetCorrectButtonFace( ButtonPressed.Confirm ), true );
            int IndexToDraw = 0;
            Rows = 1;

            for ( int i = 0; i < player.petmonsters.BasementPets.Count; i++ )
            {
                basementmonsters.Add( new BasementMonster( player.petmonsters.BasementPets[i], IndexToDraw, Rows ) );
                if ( player.petmonsters.IsThisTheBest( player.petmonsters.BasementPets[i], true, true ) )
                {
                    basementmonsters[basementmonsters.Count - 1].AddCrown();
                }

                // IndexToDraw is the column passed to the next entry. Once it passes MaxPerRow it
                // resets to 0 and Rows grows by one.
                IndexToDraw += 1;

                if ( IndexToDraw > MaxPerRow )
                {
                    IndexToDraw = 0;
                    Rows += 1;
                }
            }
            ControllerTarget = new GameObject();
            ControllerTarget.DrawRect = new Rectangle( 669, 719, 32, 32 );
            ControllerTarget.SetDrawOriginToCentre();


        }

        public void CheckMonsters( Player player )
        {
            // Walks backwards so that RemoveAt does not shift entries still to be checked. An
            // entry is kept only if its pet reference is still somewhere in BasementPets, and no
            // entries are added for new pets.
            for ( int i = basementmonsters.Count - 1; i > -1; i--)
            {
                bool To_REmove = false;
                for ( int j = 0; j < player.petmonsters.BasementPets.Count; j++ )
                {
                    if ( basementmonsters[i].Ref_MonsterPet ==  player.petmonsters.BasementPets[j] )
                    {
                        To_REmove = true;
                    }
                }

                if ( !To_REmove )
                {
                    basementmonsters.RemoveAt( i );

                }



            }

        }


        /// <summary>
        /// Returns the pet of the first entry whose location matches the tile, or null when none
        /// does.
        /// </summary>
        public PlayerDir.Mnstr.MonsterPet CheckTile( Vector2Int TileLoc )
        {

            for ( int i = 0; i < basementmonsters.Count; i++ )
            {
                if ( basementmonsters[i].localtion.CompareMatches( TileLoc ) )
                {
                    return basementmonsters[i].Ref_MonsterPet;
                }
            }

            return null;

        }

        public void UpdateBasementMonsters( float DeltaTime )
        {
            for ( int i = 0; i < basementmonsters.Count; i++ )
            {
                basementmonsters[i].UpdateBasementMonster( DeltaTime );
            }
        }

        public void DrawBasementMonsters(int SelectedControllerIndex)
        {
            for ( int i = 0; i < basementmonsters.Count; i++ )
            {
                basementmonsters[i].DrawBasementMonster();

                // The marker and the Inspect button appear only for the selected index and only in
                // controller mode; an out-of-range index draws neither.
                if ( SelectedControllerIndex == i )
                {
                    if ( GameFlags.IsUsingController )
                    {
                        ControllerTarget.fAlpha = 0.5f;
                        ControllerTarget.vLocation = basementmonsters[i].simpleenemy.vLocation;
                        ControllerTarget.WorldOffsetDraw( AssetContainer.pointspritebatch, AssetContainer.Interiors, 0.5f);
                        // The button goes below the marker. Its position is the marker's world
                        // position converted to screen space, moved down 24 units scaled by the
                        // world scale's Z, then down half the button's own height more.
                        Inspect.vLocation = RenderMath.TranslateWorldSpaceToScreenSpace( ControllerTarget.vLocation ) + new Vector2( 0, 24 * Galvovio.WorldOriginandScale.Z );
                        Inspect.vLocation.Y += Inspect.GetVSCAle().Y * 0.5f;
                        Inspect.MouseOver = true;
                        Inspect.DrawTextButton( Vector2.Zero, 1 );

                    }
                }
            }
        }


    }
}
