/*
 * Runs the home storm scene as a timeline driven by UpdateStormManager. It fades out the music and
 * fades in a rain loop, then fires a lightning flash after 3 seconds and every 3 to 6 seconds
 * after that. At 11 seconds the ghost leaves and a RuneManager starts with a 2-second delay. Six
 * seconds after that the rune moves over 2 seconds, and 2.5 seconds later it exits. When its rings
 * have faded out, EndLevel fades the rain and the screen and queues HomeHouseSetUp.
 */
using DecksAndDungeons.Home_Collection.Storm;
using DecksAndDungeons.AuctionHouse;
using DecksAndDungeons.Audio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Home_Collection.Storm.Rings;
using GalvoVio;

namespace DecksAndDungeons.Home_Collection.Storm
{
    class StormManager
    {

        Ghost ghostrenderer;

        float StrikeTimer;
        float GhostGone;
        float StartMovingToHiroDelay;
        float BeginingOfTheEndDelay;
        RuneManager runemanager;

        bool AllowLightning;

        public StormManager()
        {
            StrikeTimer = 3;
            ghostrenderer = new Ghost();
            MusicManager.BeginFadeOut(0.2f,SongTitle.None,false);

            LoopingSoundHandler.PlayLoopongSoundEffects(SoundEffectType.RainLoop, "RAIN");
            LoopingSoundHandler.FadeInThisSound("RAIN", 2f);
            AllowLightning = true;
        }

        public bool AllowSleepZ()
        {
            // This returns true until the ghost leaves at 11 seconds. Lightning flashes themselves
            // keep firing after that.
            return AllowLightning;
        }

        public void UpdateStormManager(float DeltaTime, AuctionWorld auctionworld)
        {
            // GhostGone counts up once to 11 and stops, so the ghost's departure and the
            // RuneManager creation happen exactly once.
            if(GhostGone<11.0f)
            {
                GhostGone += DeltaTime;
                if(GhostGone>=11.0f)
                {
                    ghostrenderer.Leave();
                    AllowLightning = false;
                    runemanager = new RuneManager(2f);
                }
            }

            ghostrenderer.UpdateGhost(DeltaTime, auctionworld);
            if (StrikeTimer>0.0f)
            {
                StrikeTimer -= DeltaTime;
                if(StrikeTimer<=0)
                {
                    auctionworld.DoLightningFlash();
                    StrikeTimer = MathStuff.getRandomFloat(3, 6);
                }
            }

            if(runemanager!=null)
            {
                // A true return means every ring has faded out after Exit. EndLevel then drops the
                // RuneManager, so this block stops running on later frames.
                if(runemanager.UpdateRuneManager(DeltaTime))
                {
                    EndLevel();
                }

                // Phases: 6 seconds after the rune is created, its motion lerp starts (cubic
                // smooth, 2 seconds, 0 to 1). Then 2.5 seconds later Exit starts the fade-out,
                // which is about 19.5 seconds into the scene.
                if(StartMovingToHiroDelay<6f)
                {
                    StartMovingToHiroDelay += DeltaTime;
                    if(StartMovingToHiroDelay>=6f)
                    {
                        runemanager.MotionLerper.SetLerp(SinCurveType.CubicSmooth, 2f, 0f, 1f, false);
                    }
                }
                else if(BeginingOfTheEndDelay<2.5f)
                {
                    BeginingOfTheEndDelay += DeltaTime;
                    if (BeginingOfTheEndDelay >= 2.5f)
                    {
                        runemanager.Exit();
                    }
                }
            }


        }

        void EndLevel()
        {
            // With the RuneManager cleared, drawing and updating go back to the ghost and the
            // lightning until the queued state takes over.
            runemanager = null;
            LoopingSoundHandler.FadeoutAndRemoveThisSound("RAIN", 3f);
            Game1.screenfade.BeginFade(true, 1f, 2f);
            if (GameFlags.IsPremiumNight) { GameFlags.FlipPremiumNight = true; }
            Game1.SetNextGameState(GAMESTATE.HomeHouseSetUp);
        }

        public void DrawStormManager(AuctionWorld auctionworld)
        {
            ghostrenderer.DrawGhost(auctionworld);

            if(runemanager!=null)
            {
                runemanager.DrawRuneManager();
            }
        }
    }
}
