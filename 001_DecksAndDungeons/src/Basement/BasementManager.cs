/*
 * Runs the basement screen. The player's basement pets stand on a generated dungeon layout, and a
 * tap or a controller confirm on one opens a transfer view for that pet. The constructor builds
 * the pet list first, because its row count sizes the layout; it then sets up a tint, three fog
 * layers and a one-time tutorial popup. Each update gives the popup, and then an open transfer
 * view, priority over everything else. Otherwise it moves the controller selection, handles the
 * close button and opens a transfer for the chosen pet. Drawing puts the heading and whichever
 * overlay is active over the scene, tint and fog.
 */
using System;
using System.Linq;

using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Fog;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.Basement.TransferBack;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;


namespace DecksAndDungeons.Basement
{
    class BasementManager
    {

        private ScreenHeading screenheading;

        /// <summary>
        /// Holds the on-screen pet entries; CheckMonsters rebuilds it in place when a transfer asks
        /// for a rebuild.
        /// </summary>
        private BasementMonsters basementmonsters;
        private CloseButton close;

        private BlackOut blackout;
        private FogLayer foglayer;
        private FogLayer foglayer2;
        private FogLayer foglayer3;
        private DungeonLayoutManager dungeonlayout;
        private CameraManager cam;
        /// <summary>
        /// Non-null only while a transfer view is open; update and draw both stop at it while it is
        /// set.
        /// </summary>
        private TransferBackManager transferback;
        private ButtonRepeater repeater;


        /// <summary>
        /// Non-null only while the first-visit tutorial popup is up; update and draw both stop at
        /// it while it is set.
        /// </summary>
        private SimpleCharacterAndTextPopUp tutpop;

        

        /// <summary>
        /// Index into basementmonsters.basementmonsters of the pet the controller has highlighted.
        /// It goes back to 0 whenever the list is rebuilt, so it cannot point past a shorter list.
        /// </summary>
        private int ControllerSelected;




        public BasementManager( Player player )
        {            
            close = new CloseButton();
            screenheading = new ScreenHeading( Localization.Localization.GetText( 70 ), 256, false );
            basementmonsters = new BasementMonsters( player );
            ControllerSelected = 0;

            // Rows comes from the BasementMonsters constructor, so the pet list has to exist
            // before the layout is generated.
            dungeonlayout = Dungenerator.CreateBasement( basementmonsters.Rows, Game1.Rnd );
            blackout = new BlackOut( 768 );
            blackout.SetAllColours( new Vector3( 0, 0, 0.2f ) );
            blackout.fAlpha = 0.3f;

            foglayer = new FogLayer( 0, false );
            foglayer2 = new FogLayer( 1, false );

            foglayer.SetAllColours( 0.2f, 0.2f, 0.4f );
            foglayer2.SetAllColours( 0.4f, 0.2f, 0.1f );
            cam = new CameraManager( false, false, false );
            foglayer3 = new FogLayer( 2, false );
            foglayer3.SetAllColours( 0.4f, 0.2f, 0.1f );
            repeater = new ButtonRepeater();


            // The flag is set as soon as the popup is created, so leaving the basement before
            // dismissing it still counts the tutorial as seen.
            if ( !PlayerDir.PStats.TutorialsComplete[(int)TutorialType.HasGoneToBasement] )
            {
                PlayerDir.PStats.TutorialsComplete[(int)TutorialType.HasGoneToBasement] = true;
                tutpop = new SimpleCharacterAndTextPopUp( new CharacterAndTextManager(CharacterType.Gonky, Localization.Localization.GetText( 593 ) , 0.7f ) );

            }

        }

        public void UpdateBasementManager( Player player, float DeltaTime )
        {

            // While the popup is open nothing else updates, not even the camera or the fog. The
            // popup is dropped once its update returns true.
            if ( tutpop != null )
            {
                bool Exit = false;

                if ( tutpop.UpdateSimpleCharacterAndTextPopUp(DeltaTime, player, out Exit,false ) )
                {
                    tutpop = null;
                }
                return;

            }

            bool TransferOpen = transferback != null;
            if ( transferback != null )
            {
                if ( transferback.UpdateTransferBackManager( player, DeltaTime ) )
                {
                    transferback = null;
                }

                // The rebuild flag is checked every frame while the transfer is open.
                // CheckMonsters drops entries whose pet has left the basement, and the selection
                // goes back to 0 because the list may now be shorter.
                if ( player.livestats.RebuildBasement )
                {
                    player.livestats.RebuildBasement = false;
                    basementmonsters.CheckMonsters( player );
                    ControllerSelected = 0;
                }


            }

            // Camera, pets and fog keep animating behind an open transfer view; the fog drifts at
            // a fifth of frame time.
            cam.UpdateCamera( player, DeltaTime );

            basementmonsters.UpdateBasementMonsters( DeltaTime );

            foglayer.UpdateFogLayer( DeltaTime* 0.2f );
            foglayer2.UpdateFogLayer( DeltaTime* 0.2f );
            foglayer3.UpdateFogLayer( DeltaTime* 0.2f );

            // The transfer view takes all input while open, including the frame it closes.
            if ( TransferOpen )
            {
                return;
            }

            // The repeater turns held directional buttons into single steps and reports which
            // direction fired.
            if ( repeater.UpdateMenuRepeats(DeltaTime, out var Direction, player.inputmap.HeldButtons[(int)ButtonPressed.AnyRight], player.inputmap.HeldButtons[(int)ButtonPressed.AnyLeft], player.inputmap.HeldButtons[(int)ButtonPressed.AnyUp], player.inputmap.HeldButtons[(int)ButtonPressed.AnyDown ]  ))
            {

                // With zero or one pet there is nothing to move between, so the selection stays
                // where it is.
                if ( basementmonsters.basementmonsters.Count > 1 )
                {

                    bool Changed = false;
                    switch ( Direction)
                    {
                        case DirectionPressed.Up:
                            // Up moves back one row of MaxPerRow entries only if the result stays
                            // at 0 or above. With MaxPerRow 8, index 10 becomes 2 and index 5
                            // stays 5.
                            if ( ControllerSelected - basementmonsters.MaxPerRow >= 0 )
                            {
                                ControllerSelected -= basementmonsters.MaxPerRow;
                                Changed = true;
                            }

                            break;

                        case DirectionPressed.Right:
                            // Right steps forward one and wraps from the last entry back to 0;
                            // with 3 pets, index 2 becomes 0.
                            if ( ControllerSelected < basementmonsters.basementmonsters.Count - 1 )
                            {
                                ControllerSelected += 1;
                            } else
                            {
                                ControllerSelected = 0;
                            }
                            Changed = true;

                            break;


                        case DirectionPressed.Down:
                            if ( ControllerSelected > 0 )
                            {
                                ControllerSelected -= 1;
                            } else
                            {
                                ControllerSelected = basementmonsters.basementmonsters.Count - 1;
                            }


                            Changed = true;

                            break;


                        case DirectionPressed.Left:

                            if ( ControllerSelected + basementmonsters.MaxPerRow < basementmonsters.basementmonsters.Count )
                            {
                                Changed = true;
                                ControllerSelected += basementmonsters.MaxPerRow;

                            }

                            break;


                    }

                    // The click sound plays only when the index actually moved.
                    if ( Changed )
                    {
                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound( SoundEffectType.PopClick,-0.5f,0.2f );
                    }


                }



            }

                    // Close, tap and controller confirm are exclusive and checked in that order,
                    // so a frame that hits the close button opens no transfer.
                    if (close.UpdateCloseButton(Vector2.Zero, player ))
            {
                Game1.screenfade.BeginFade( true );
                Game1.SetNextGameState( GAMESTATE.HomeHouseSetUp );
            } else if ( player.player.touchinput.ReleaseTapArray[0].X > 0 )
            {

                // Reached when the first released tap has an X above 0. The tap's screen point is
                // mapped to a dungeon tile, and CheckTile returns the pet standing on it or null.
                Vector2Int Tile = TileMath.GetScreenSPaceToTileLocation( player.player.touchinput.ReleaseTapArray[0] );
                var pet = basementmonsters.CheckTile( Tile );

                // A tap on an empty tile does nothing.
                if ( pet != null )
                {
                    transferback = new TransferBackManager( pet, player );
                }


            } else if ( GameFlags.IsUsingController)
            {
                // The bounds check stops an empty list from being indexed when Confirm is pressed.
                if ( player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm] && ControllerSelected < basementmonsters.basementmonsters.Count ) 
                {
                   var pet =  basementmonsters.basementmonsters[ControllerSelected].Ref_MonsterPet;

                    if ( pet != null )
                    {
                        transferback = new TransferBackManager( pet, player );
                    }
                }

            }

        }

        /// <summary>
        /// Items are drawn in this order, each covering the ones before it: the layout, the pets
        /// with the controller marker, the blue tint, then the fog fields foglayer2, foglayer and
        /// foglayer3.
        /// </summary>
        public void DrawBasementManager()
        {
            dungeonlayout.DrawDungeonLayoutManager();

            basementmonsters.DrawBasementMonsters( ControllerSelected );

            blackout.DrawBlackOut( Vector2.Zero, AssetContainer.pointspritebatch );

            // Fog alpha is set to 0.7 every frame before drawing, overriding whatever value the
            // layers hold.
            foglayer.fAlpha = 0.7f;
            foglayer2.fAlpha = 0.7f;
            foglayer3.fAlpha = 0.7f;
            foglayer2.DrawFogLayer( AssetContainer.pointBlendBatch02, AssetContainer.Fog ,1 );
            foglayer.DrawFogLayer( AssetContainer.pointBlendBatch02, AssetContainer.Fog ,1);
            foglayer3.DrawFogLayer( AssetContainer.pointBlendBatch02, AssetContainer.Fog ,1);

            screenheading.DrawScreenHeading( new Vector2( 150, 80 ));

            // Only one overlay draws: the tutorial popup first, or else the transfer view. Either
            // one hides the close button, which matches update, where neither lets the close
            // button be pressed.
            if ( tutpop != null )
            {
                tutpop.DrawSimpleCharacterAndTextPopUp();
                return;
            } else if ( transferback != null )
            {
                transferback.DrawTransferBackManager();
                return;
            }

            close.DrawCloseButton( Vector2.Zero );
        }



    }
}
