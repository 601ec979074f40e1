/*
 * Draws one lens flare as a CentreOrb plus three LensBeam objects of one colour. The orb is drawn
 * first, then the beams over it in list order, around a centre whose height follows the monolith's
 * last render position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Effects.LensFlare
{
    class Flare
    {
        private CentreOrb center;
        private GameObject Beam;
        private GameObject BeamColoured;
        public Vector2 CentreLocation;
        private List<LensBeam> beams;
        public string RefName;

        public Flare(string _RefName, Vector3 Colour, float Scale, float RelativeSizeOfCore)
        {
            this.center = new CentreOrb(Colour, Scale, RelativeSizeOfCore);
            this.RefName = _RefName;
            this.beams = new List<LensBeam>();
            this.beams.Add(new LensBeam(RelativeSizeOfCore, Colour, 0.0f, Scale));
            // The two diagonal beams are sized from RelativeSizeOfCore, not Scale. With 0.5 the
            // -45 beam gets 0.175, and LensBeam then multiplies its untinted layer by 0.5 again.
            this.beams.Add(new LensBeam(RelativeSizeOfCore, Colour, -45.0f, RelativeSizeOfCore * 0.35f));
            this.beams.Add(new LensBeam(RelativeSizeOfCore, Colour, 45.0f, RelativeSizeOfCore * 0.4f));
            this.CentreLocation = new Vector2(512, 400);
        }

        public void UpdateFlare()
        {

        }

        public void DrawFlare()
        {
            // Y is recomputed on every draw as the monolith's last Y minus 65 scaled by the screen
            // ratio. X keeps the constructor's 512 unless a caller changes the public field.
            this.CentreLocation.Y = DecksAndDungeons.TowerIntro.ToweEruption.Monolith.MonolithRenderer.LastRenderLocation.Y - 65.0f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            this.center.DrawCentreOrb(this.CentreLocation);

            for (int i = 0; i < beams.Count; i++)
            {
                beams[i].DrawLensBeam(this.CentreLocation);
            }

        }
    }
}
