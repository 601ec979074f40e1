/*
 * Shows the land purchase panel over the overworld view, behind a dimming blackout. It turns the
 * panel's exit request into a fade-out and a switch to the overworld. The daily data is checked
 * once, in the constructor. Each update refreshes a countdown text, the blackout and the panel,
 * then checks for an exit.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld;
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.BuyLand;

namespace DecksAndDungeons.BuyLand
{
    class BuyLandManager
    {

        private BlackOut blackout;

        private bool Exiting;
        private BuyLandPanel buylandpanel;
        private string TimeToNext;

        public BuyLandManager( Player player )
        {
            player.dailydata.CheckNewDaily( player );
            blackout = new BlackOut( 768 );
            blackout.SetAlpha( false, 0.3f, 0.0f, 0.7f );


            buylandpanel = new BuyLandPanel( player );
           

        }



        


        public void UpdateBuyLandManager( float DeltaTime, Player player  )
        {
            bool temp;
            
            TimeToNext = Localization.Localization.GetText( 1070 ) + ": " + player.dailydata.dailycheckin.GetTimeUntilNextCheckIn( Game1.timemanager, out temp );

            blackout.UpdateColours( DeltaTime );

            bool StartedExit = false;
            buylandpanel.UpdateBuyLandPanel( player,  DeltaTime , out StartedExit );
           

            // Exiting stops the fade from restarting on later frames. The first request also sets
            // CheckSparkleOnEvents on the player's live stats.
            if ( StartedExit && !Exiting )
            {
                player.livestats.CheckSparkleOnEvents = true;
                Exiting = true;
                blackout.SetAlpha( true, 0.4f, 1f, 0.0f );
            }

            // The state switch waits until the blackout alpha is exactly 0, then forces the
            // switch.
            if ( Exiting && blackout.fAlpha == 0 )
            {
                Game1.SetNextGameState( GAMESTATE.OverWorld );
                Game1.ForceSwitchToNextGameState = true;

            }



        }

        /// <summary>
        /// The overworld is drawn underneath every frame, so it has to be passed in; the blackout
        /// and the panel go on top.
        /// </summary>
        public void DrawBuyLandManager( DecksAndDungeons.Overworld.OverworldManager overworldanager )
        {
            overworldanager.DrawOverworldManager();
            blackout.DrawBlackOut( Vector2.Zero, AssetContainer.pointspritebatch05 );
            buylandpanel.DrawBuyLandPanel();


        }




    }
}
