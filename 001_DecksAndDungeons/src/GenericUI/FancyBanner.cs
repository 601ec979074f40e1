/*
 * Shows a horizontal banner with text that pops open vertically, sits over a gold border, and
 * slides off to the left once Exit is called. UpdateFancyBanner advances the pop lerper, the exit
 * lerper and a set of rising particles. It returns true only after Exit has been called and the
 * exit value has reached -1. DrawFancyBanner turns that exit value into a horizontal shift and
 * applies it to the bar, the text and the particles. Callers should call Exit and keep updating
 * until true comes back, then drop the banner.
 */
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Lerp;
using System.Collections.Generic;

namespace DecksAndDungeons.GenericUI
{
    class FancyBanner
    {
        GameObject BG;
        Vector2 VSCale;

        Vector2 Location;
        PopLerper poplerp;
        string TextToWrite;
        GameObject txt;
        /// <summary>
        /// Static, so every banner shares one list. The first constructor fills it with 100
        /// particles, and each live banner's update advances all of them.
        /// </summary>
        static List<UpParticle> upparticles;
        LerpHandler_Float ExitLerper;
        bool Exiting;
        Vector3 BGCentreCOlour;
        public FancyBanner(string _TextToWrite, bool Red)
        {
            TextToWrite = _TextToWrite;
            BG = new GameObject();
            BG.DrawRect = new Rectangle(0, 756, 520, 100);
            VSCale = new Vector2(1.9692308f, 1f);
            BGCentreCOlour = new Vector3(.9f, .1f, .3f);
            poplerp = new PopLerper(0, 1.5f, 1f, .4f, .2f, 0f, null);
            Location = new Vector2(512f, 200f * Galvovio.UltraWideSreenDownardsMultiplier);
            BG.SetDrawOriginToCentre();
            txt = new GameObject();
            txt.SetAllColours(ColourData.Gold);

            // Red keeps the gold text on a red-pink centre; otherwise the text is pale blue on a
            // blue centre.
            if (!Red)
            {
                txt.SetAllColours(new Vector3(.7f, .7f, 1));
                BGCentreCOlour = new Vector3(0.1f, 0.1f, 0.8f);
            }

            BG.SetAllColours(BGCentreCOlour);

            if (upparticles == null)
            {
                upparticles = new List<UpParticle>();
                for (int i = 0; i < 100; i++)
                {
                    upparticles.Add(new UpParticle(true, 50, false));
                }
            }

            ExitLerper = new LerpHandler_Float();


        }

        public void Exit()
        {
            // The guard turns repeated Exit calls into no-ops, so the slide-out is not restarted
            // partway through.
            if (!Exiting)
            {
                Exiting = true;
                ExitLerper.SetLerp(false, 0, -1f, 3f, false);
            }
        }
        public bool UpdateFancyBanner(float DeltaTime)
        {
            ExitLerper.UpdateLerpHandler(DeltaTime);
            poplerp.OnUpdate(DeltaTime);
            for (int i = 0; i < upparticles.Count; i++)
            {
                upparticles[i].UpdateUpParticle(DeltaTime, true);
            }

            if (Exiting)
            {
                // Finishing depends on the lerper landing exactly on its end value of -1.
                if (ExitLerper.Value == -1f) { return true; }
            }

            return false;
        }

        public void DrawFancyBanner(Vector2 ExtraOffset)
        {
            // The exit value runs from 0 to -1, so the banner moves up to 1024 pixels left; for
            // example, -0.5 gives a shift of -512.
            Vector2 Offset = new Vector2(ExitLerper.Value * 1024f, 0f) + ExtraOffset;
            //Draw giant YELLOW banner
            BG.SetAllColours(ColourData.Gold);
            // The gold layer is drawn first and 0.1 taller, so it shows as a border above and
            // below the coloured layer drawn next. BG's colour is reset before each layer, so the
            // order matters.
            BG.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset, (VSCale + new Vector2(0, .1f)) * new Vector2(1, poplerp.CurrentValue));

            //Draw coloured banner
            BG.SetAllColours(BGCentreCOlour);
            BG.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset, VSCale * new Vector2(1, poplerp.CurrentValue));
            
            // English text uses a different font at scale 1, nudged 5 pixels down. Other languages
            // use springFont at scale 4.
            if (PlayerDir.PStats.thislanguage == Localization.Language.English)
            {
                TextFunctions.DrawJustifiedText(TextToWrite, 1f * poplerp.CurrentValue, Location + Offset + new Vector2(0f, 5f), txt.GetColour(), txt.fAlpha, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch03, false, true);
            }
            else
            {
                TextFunctions.DrawJustifiedText(TextToWrite, 4f * poplerp.CurrentValue, Location + Offset, txt.GetColour(), txt.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);
            }

            for (int i = 0; i < upparticles.Count; i++)
            {
                // Particles take the exit shift and the banner's Y, but not Location.X.
                upparticles[i].DrawHorizontalUpParticle(ExtraOffset + new Vector2(ExitLerper.Value * 1024f,Location.Y), AssetContainer.pointBlendBatch04,1f,poplerp.CurrentValue);
            }
        }
    }
}
