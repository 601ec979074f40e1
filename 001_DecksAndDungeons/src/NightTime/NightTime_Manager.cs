/*
 * Runs the night screen: a blue-tinted background, fireflies, Gonky, the MorningComes panel, a
 * close button and the tutorial overlay. When MorningComes reports sunrise the background fades
 * toward orange and Gonky is told; closing leads back to the overworld.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.Overworld.NightTime;
using GalvoVio.Input;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.TitleScreen;

namespace DecksAndDungeons.NightTime
{
    class NightTime_Manager
    {

        CloseButton close;
        ScreenHeading screenheading;
        BGImage bgimage;
        GonkySaysHello gonky;
        MorningComes morningcomes;
        public NightTime_Manager(Player player)
        {
            close = new CloseButton();

            screenheading = new ScreenHeading(GalvoVio.Localization.Localization.GetText(233), 256, false);
            bgimage = new BGImage();
            bgimage.SetAllColours(0.2f, 0.2f, 0.6f);
            gonky = new GonkySaysHello(player);
            morningcomes = new MorningComes(player);
        }

        public void UpdateNightTimeManager(Player player, float DeltaTime)
        {



            // DeltaTime is passed by ref, so whatever value the tutorial leaves is what the rest
            // of this update uses.
            TutorialManager.UpdateTutorialManager(ref DeltaTime, player);



            gonky.UpdateGonkySaysHello(DeltaTime);

            NightTimeManager.fireflies.UpdateFireFlies(DeltaTime);

            if (!FeatureFlags.BlockExitFromMap)
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // Ignored unless the screen fade is fully clear, so a press mid-fade does not
                    // start another fade.
                    if (Game1.screenfade.fAlpha == 0)
                    {
                        Game1.screenfade.BeginFade(true);
                        // With captured monsters the overworld goes through its set-up state
                        // first; otherwise it goes straight to OverWorld.
                        if (player.livestats.capturedmonsters.Count > 0)
                        {
                            Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        }
                        else
                        {
                            Game1.SetNextGameState(GAMESTATE.OverWorld);
                        }
                    }

                }


            if (morningcomes.UpdateMorningComes(player, DeltaTime))
            {
                // Target colour (1, 0.7, 0); UpdateColours below moves the background toward it
                // each frame.
                bgimage.SetTargetColours(1, new Vector3(1, 0.7f, 0));
                gonky.SunRise();


            }

            bgimage.UpdateColours(DeltaTime);
        }

        public void DrawNightTimeManager()
        {
            bgimage.DrawBGImage();
            NightTimeManager.fireflies.DrawFireFlies();

            screenheading.DrawScreenHeading(new Vector2(192, 80f), 1f);
            if (!FeatureFlags.BlockExitFromMap)
            close.DrawCloseButton(Vector2.Zero, 1f);

            gonky.DrawGonkySaysHello();

            morningcomes.DrawMorningComes();
            // Drawn last so the tutorial sits above the rest.
            TutorialManager.DrawTutorialManager();
        }
    }
}
