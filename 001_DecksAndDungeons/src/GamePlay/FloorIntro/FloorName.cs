/*
 * Shows a floor title banner: a blackout strip with gold text that slides down once a delayed lerp
 * runs. The text names the PVP opponent, the boss round or the dungeon set. The caller updates it
 * each frame until UpdateFloorName returns true, and draws it in the meantime.
 */
using DecksAndDungeons;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.GamePlay.FloorIntro
{
    class FloorName
    {
        BlackOut blackout;
        string Name;
        LerpHandler_Float lerper;
        SimpleTextHandler text;

        public FloorName(Player player)
        {
            blackout = new BlackOut(768f);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 1f, 3f);
            // The banner stays put for the 3 second delay before the lerp moves it.
            lerper.SetDelay(3f);

            string addthis = " ";

            if (PlayerLiveStats.GameMode == GameType.PVP)
            {
                addthis = "Vs: " + player.pvpstuff.OpponentCState.Name;
            }
            else
            {
                addthis = Dungenerator.thisdungeonstyle.GetSetName();
                // A boss round replaces the set name.
                if (player.livestats.DoBoss)
                {
                    addthis = GalvoVio.Localization.Localization.GetText(GalvoVio.Localization.TextEnum.BossRoundState);
                }
            }
            float TextSize = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                TextSize = GalvoVio.RenderMath.GetPixelSizeBestMatch(2f);
            }
            text = new SimpleTextHandler(addthis, false, 0.9f, TextSize);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
        }
        public bool UpdateFloorName(float DeltaTime, Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (Game1.screenfade.fAlpha == 0)
            {
                // While the screen fade is clear, a tap or a press clears the delay so the banner
                // starts leaving at once.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0])
                {
                    lerper.Delay = 0;
                }
                text.UpdateSimpleTextHandler(DeltaTime);
            }
            // Finished once the lerp reaches 1.
            return lerper.Value == 1;
        }
        public void DrawFloorName()
        {
            // Both the strip and the text move down by the lerp value times 200, so at 0.5 they
            // sit 100 lower.
            float addy = lerper.Value * 200;
            blackout.DrawBlackOut(new Vector2(0, addy + (768f - 50 * Galvovio.ScreenRatioUpwardsMultiplier.Y)),AssetContainer.pointspritebatch05);
            if (Game1.screenfade.fAlpha == 0)
            {
                text.DrawSimpleTextHandler(new Vector2(50, addy + (768f - 35 * Galvovio.ScreenRatioUpwardsMultiplier.Y)), 1f, AssetContainer.pointspritebatch05);
            }
        }
    }
}
