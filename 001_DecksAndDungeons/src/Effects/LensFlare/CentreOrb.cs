/*
 * Draws a two-layer orb at a given position from one region of the lens-effects texture: an
 * untinted core shrunk by RelativeSizeOfCore, then a colour-tinted copy at full base scale drawn
 * over it through the same batch.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Effects.LensFlare
{
    class CentreOrb
    {
        private GameObject Center;
        private GameObject CentreColoured;


        public CentreOrb(Vector3 Colourr, float BaseScale, float RelativeSizeOfCore )
        {
            this.Center = new GameObject();
            this.Center.DrawRect = new Rectangle(0, 77, 552, 552);
            this.Center.SetDrawOriginToCentre();
            // The core scale is the product of both factors. For example, BaseScale 2 with
            // RelativeSizeOfCore 0.5 gives 1.0, while the tinted layer below stays at 2.
            this.Center.scale = BaseScale * RelativeSizeOfCore;

            
            this.CentreColoured = new GameObject();
            this.CentreColoured.DrawRect = this.Center.DrawRect;
            this.CentreColoured.SetDrawOriginToCentre();
            this.CentreColoured.SetAllColours(Colourr);
            this.CentreColoured.scale = BaseScale;
        }

        public void UpdateCentreOrb()
        {

        }

        public void DrawCentreOrb( Vector2 Position)
        {
            Center.Draw(AssetContainer.pointBlendBatch04, AssetContainer.LensEffects, Position);
            CentreColoured.Draw(AssetContainer.pointBlendBatch04, AssetContainer.LensEffects, Position);
        }


    }
}
