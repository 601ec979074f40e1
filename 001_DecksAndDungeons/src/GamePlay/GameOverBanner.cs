using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay
{
    /// <summary>
    /// The banner at the end of a room: Victory or Battle Lost. After it has shown (a tap ends it
    /// early) a won room with rooms left, or any won room of a rogue run, goes on (Finished); a
    /// lost room, or the last room won, ends the run and opens its results, won or lost.
    /// </summary>
    class GameOverBanner
    {
        const float ShowTime = 2.5f;
        const float TapAfter = 0.8f;
        bool Won;
        float Timer;
        ScreenHeading heading;
        SimpleTextHandler energytext;
        bool Done;

        public GameOverBanner(bool _Won, bool OutOfEnergy, Player player, bool SkipBanner)
        {
            Won = _Won;
            heading = new ScreenHeading(Localization.GetText((int)(Won ? StringID.Victory : StringID.BattleLost)), 300f);
            heading.Location = new Vector2(512f, 300f);
            if (Won)
                heading.SetGold();
            else
                heading.SetRed();
            if (!Won && OutOfEnergy)
            {
                energytext = new SimpleTextHandler(Localization.GetText((int)StringID.EnergyDesc), false, 0.6f, 3f);
                energytext.Location = new Vector2(512f, 380f);
                energytext.AutoCompleteParagraph();
            }
            // The first room's lesson ends with the battle; a win records it as done.
            Tutorials.Special.FirstLevelTutorial.GameOverNow(Won);
            if (SkipBanner)
                Timer = ShowTime;
            SoundEffectsManager.PlaySpecificSound(Won ? SoundEffectType.LevelCompleteSting : SoundEffectType.BackwardsThunder, 0f, 1f);
        }

        static bool IsRogueRun()
        {
            return DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && PlayerLiveStats.GameMode == GameType.Normal && !PlayerLiveStats.IsDoingTracker;
        }

        /// <summary>
        /// The screen an ended run opens: a PVP battle's own results (which record and upload
        /// it), a PVP test's (which offers the upload), or else the run's results.
        /// </summary>
        internal static GAMESTATE ResultsScreen()
        {
            if (PlayerLiveStats.GameMode == GameType.PVP)
                return GAMESTATE.PVPResultsSetUp;
            if (PlayerLiveStats.GameMode == GameType.PVPTest)
                return GAMESTATE.PVPTestResultsSetUp;
            return GAMESTATE.GameResultsSetUp;
        }

        /// <summary>
        /// True while the banner is up: it takes the frame, so the room's outcome is not judged
        /// again under it. Finished tells the caller, once the banner is over, to build the next
        /// room; otherwise the run is over and the results come next.
        /// </summary>
        public bool UpdateGameOverBanner(float DeltaTime, Player player, out bool Finished)
        {
            Finished = false;
            Timer += DeltaTime;
            if (!Done && Timer > TapAfter && (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm]))
            {
                Timer = ShowTime;
            }
            if (Timer < ShowTime)
                return true;

            if (Won && (IsRogueRun() || player.livestats.RoomsRemainingInDungeon > 0))
            {
                Finished = true;
                return true;
            }

            if (!Done)
            {
                Done = true;
                player.livestats.v = Won;
                Game1.SetNextGameState(ResultsScreen());
                Game1.screenfade.BeginFade(true);
            }
            return true;
        }

        /// <summary>
        /// In a rogue run the map slides in over the banner and the banner fades with it (Lerp
        /// runs from 1 to 0 as the map arrives); otherwise it is drawn in full.
        /// </summary>
        public void DrawGameOverBanner(float Lerp, bool RogueRun)
        {
            float Alpha = RogueRun ? Lerp : 1f;
            Alpha *= MathHelper.Clamp(Timer * 4f, 0f, 1f);
            heading.DrawScreenHeading(Vector2.Zero, AssetContainer.pointspritebatch03, Alpha);
            if (energytext != null)
                energytext.DrawSimpleTextHandler(Vector2.Zero, Alpha, AssetContainer.pointspritebatch03);
        }
    }
}
