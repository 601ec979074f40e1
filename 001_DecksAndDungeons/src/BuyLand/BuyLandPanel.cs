/*
 * Runs the land purchase panel. It slides vertically into place, offers a purchase button that
 * adds a row to the player's home layout, and slides back out when closed. The vertical Offset is
 * 768 times lerper's value. It is applied to every drawn element and to the purchase button's hit
 * position, so the whole panel moves as one piece. Closing reports StartedExit to the caller. A
 * purchase instead starts its own screen fade to overworld setup and saves the player.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.BuyLand;

namespace DecksAndDungeons.BuyLand
{
    class BuyLandPanel
    {
        /// <summary>
        /// Drives Offset: a value of 0 means the panel is fully in place, and 0.5 puts it 384
        /// pixels lower.
        /// </summary>
        public LerpHandler_Float lerper;

        private CloseButton close;
        private Vector2 Offset;
        /// <summary>
        /// Set by either close or purchase; once it is true the purchase button is no longer
        /// updated.
        /// </summary>
        private bool Exiting;

        private IAPStore.IAPSUmmary.ScreenManagers.GonkyBar gonkybar;
        private GameObject TreeAndPen;
        private GameObjectNineSlice frame;
        private TextButton BuyButton;
        private SpinnyStuff spinny;
        private SpinnyStuff spinny2;
        private PCButton pcbutton;
        private SimpleTextBox explan;

        public BuyLandPanel( Player player)
        {
            gonkybar = new IAPStore.IAPSUmmary.ScreenManagers.GonkyBar( false,true,"" );
            close = new CloseButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp( true, 1, 0, 3 );
            // Offset is also set here, so a draw that comes before any update uses the starting
            // position.
            Offset = new Vector2( 0, 768 * lerper.Value );

            TreeAndPen = new GameObject();
            TreeAndPen.DrawRect = new Rectangle( 0, 498, 96, 100 );

            
            BuyButton =  new TextButton( "SPEND SOME MONEY", 150 );

            spinny = new SpinnyStuff( RarityType.Legendary, true, true );
            spinny.StartFlip();

            spinny2 = new SpinnyStuff( RarityType.Legendary, true, false );
            spinny2.StartFlip();

            frame = new GameObjectNineSlice( new Rectangle( 135, 0, 21, 21 ), 7,-1 );

            pcbutton = new PCButton( player, 2000, "Get Land", false, true, 250 );
            pcbutton.Location = new Vector2( 768, 550 );
            explan = new SimpleTextBox( Localization.Localization.GetText( 1130 ), 400,false,3,true );

        }

        public void UpdateBuyLandPanel( Player player, float DeltaTime, out bool StartedExit )
        {
            spinny.UpdateSpinnySTuff( DeltaTime );
            // The second spinner turns at 0.6 of the first one's speed.
            spinny2.UpdateSpinnySTuff( DeltaTime * 0.6f );
            StartedExit = false;
            lerper.UpdateLerpHandler( DeltaTime );
            explan.UpdateSimpleTextBox( DeltaTime, player );

            Offset = new Vector2( 0, 768 * lerper.Value );

           
            // Close is accepted only once the panel has fully arrived, so it cannot be pressed
            // while the panel is still moving.
            if ( lerper.Value == 0 )
            {

                if ( close.UpdateCloseButton( Vector2.Zero, player )
                    )
                {
                    StartedExit = true;
                    Exit();

                }

            } 
            

            // Checked after close, so pressing close in the same frame blocks the purchase.
            if ( !Exiting )
            {
                // The update offset matches the draw offset, which keeps the button's hit area
                // where the button is drawn.
                if ( pcbutton.UpdatePCButton( Offset + new Vector2( -50, 0 ), player ) )
                {
                    // The purchase adds the row, fades to overworld setup and saves at once.
                    // StartedExit stays false, so the manager's own exit path is not used.
                    player.homelayout.AddRow();
                    Exiting = true;
                    Game1.screenfade.BeginFade( true );
                    Game1.SetNextGameState( GAMESTATE.OverWorldSetUp );

                    player.SaveThisPlayer( false, false );
                }
            }


        }

        private void Exit()
        {
            
            Exiting = true;
            // Restarting the lerper in the other direction slides the panel back out while the
            // manager fades its blackout.
            lerper.SetLerp( false, 0, 1, 3,true);
        }

       

        public void DrawBuyLandPanel()
        {
            spinny.DrawSpinnySTuff( Offset + new Vector2( 512, 120 ), 0.4f,AssetContainer.pointspritebatch05,3);
            spinny2.DrawSpinnySTuff( Offset + new Vector2( 512, 135 ), 0.6f, AssetContainer.pointspritebatch05,0.5f );
            // Scale and origin are reset on every draw; the tree and the frame share the anchor
            // point (300, 450).
            TreeAndPen.scale = 2;
            TreeAndPen.SetDrawOriginToCentre();

            frame.scale = 3;
            frame.DrawGameObjectNineSlice( AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + new Vector2( 300, 450 ), new Vector2( 250, 250 * Galvovio.ScreenRatioUpwardsMultiplier.Y ) );


            TreeAndPen.Draw( AssetContainer.pointspritebatch05, AssetContainer.CardSheet, Offset + new Vector2( 300, 450 ));
            gonkybar.DrawGonkyBar( AssetContainer.pointspritebatch05, Offset + new Vector2( 512, 0 ) );
            close.DrawCloseButton( Offset, 1,AssetContainer.pointspritebatch05 );

            // The description box sits 150 pixels above the purchase button's location.
            explan.DrawSimpleTextBox( Offset + pcbutton.Location + new Vector2(0,-150), 3, AssetContainer.pointspritebatch05 );
            pcbutton.DrawPCButton( Offset + new Vector2(-50,0), AssetContainer.pointspritebatch05,1 );

        }





    }
}
