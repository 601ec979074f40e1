/*
 * Runs the end-of-demo sequence: three DemoScreens shown in turn (index 0, 1, 2), with a BlackOut
 * overlay fading to black between them and back in after each swap. The constructor saves the
 * items collected this run and starts the music. Each update advances the particles and swaps the
 * screen once the overlay is fully opaque. It asks the current screen for input only while the
 * overlay is fully clear. After screen 2 is dismissed it starts the screen fade and requests the
 * OverWorldSetUp state.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using static DecksAndDungeons.GenericUI.SimpleTextHandler;

namespace DecksAndDungeons.DEMOComplete
{
    class DemoCompletionManager
    {
        BGImage bgimage;

        DemoScreen demoscreen;
        int SCreenIndex;

        bool Exiting;
        BlackOut blackout;

        public DemoCompletionManager(Player player)
        {
            SCreenIndex = 0;
            Exiting = false;
            bgimage = new BGImage();
            SCreenIndex = 0;
            demoscreen = new DemoScreen(SCreenIndex);
            blackout = new BlackOut(768);
            blackout.SetAlpha(0);

            player.livestats.inventory_CollectedThisRun.CommitAndSave(player);

           MusicManager.playsong(SongTitle.B201, true, true);
        }

        public void UpdateDemoCompletionManager(float DeltaTime, Player player)
        {
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            // This is checked before UpdateColours, so the swap happens on the frame after the
            // fade reaches 1, and the new screen is built while hidden and then faded back in.
            if (blackout.fAlpha == 1f)
            {
                SCreenIndex++;
                demoscreen = new DemoScreen(SCreenIndex);
                blackout.SetAlpha(true, 0.2f, 1, 0);
            }

            blackout.UpdateColours(DeltaTime);

            // Exiting stops a later dismissal from re-triggering the state change while the fade
            // runs.
            if (!Exiting && blackout.fAlpha == 0 && demoscreen.UpdateDemoScreen(player, DeltaTime))
            {
                if(SCreenIndex < 2)
                {
                    blackout.SetAlpha(true, 0.2f, 0, 1);
                }
                else
                {
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);


                }
               
               
            }
        }

        public void DrawDemoCompletionManager()
        {
            bgimage.SetAlpha(0.7f);
            bgimage.DrawBGImage();
            demoscreen.DrawDemoScreen();
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch05, 0.6f, 1);
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }
    }
}
