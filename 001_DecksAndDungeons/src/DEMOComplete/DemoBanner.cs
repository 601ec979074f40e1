/*
 * Draws one of three banner regions from the Interiors sheet, chosen by screen index, centred
 * horizontally on the reference screen.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.DEMOComplete
{
    class DemoBanner
    {
        GameObject BG;

        public DemoBanner(int INDEX)
        {
            BG = new GameObject();
            // Indices 0 and 1 have their own regions; any other value falls through to the third.
            if(INDEX == 0)
                BG.DrawRect = new Rectangle(0, 1088, 512, 258);
            else if (INDEX == 1)
                BG.DrawRect = new Rectangle(0, 1474, 512, 258);
            else
                BG.DrawRect = new Rectangle(0, 1790, 512, 258);

            BG.SetDrawOriginToCentre();
            BG.scale = 1024f / BG.DrawRect.Width;
            BG.scale *= Galvovio.ScreenRationReductionMultiplier.Y;

            BG.scale = RenderMath.GetPixelSizeBestMatch(1f);
            BG.vLocation = Galvovio.ReferenceScreenRes * 0.5f;

        }

        public void DrawDemoBanner()
        {
            // Y is reset to 250 on each draw, replacing the centred Y set in the constructor.
            BG.vLocation.Y = 250;
            BG.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
        }
    }
}
