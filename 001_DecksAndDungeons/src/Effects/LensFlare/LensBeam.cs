/*
 * Draws one straight beam as two rotated sprites with centred origins, cut from a 4096-wide strip
 * of the lens-effects texture. The untinted layer is drawn first and the tinted layer over it.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Effects.LensFlare
{
    class LensBeam
    {
        private GameObject Beam;
        private GameObject BeamColoured;


        public LensBeam(float ScaleDifferential, Vector3 GlowColour, float Rotation = 0.0f , float Scale = 1.0f)
        {
            this.Beam = new GameObject();
            this.Beam.DrawRect = new Rectangle(0, 0, 4096, 74);
            this.Beam.scale = Scale;
            // Only the untinted layer takes ScaleDifferential. For example, Scale 2 with
            // differential 0.5 gives 1.0 here, while the tinted layer keeps 2.
            this.Beam.scale *= ScaleDifferential;
            this.Beam.Rotation = Rotation;
            this.Beam.SetDrawOriginToCentre();

            this.BeamColoured = new GameObject();
            this.BeamColoured.DrawRect = Beam.DrawRect;
            this.BeamColoured.SetDrawOriginToCentre();
            this.BeamColoured.Rotation = Rotation;
            this.BeamColoured.scale = Scale;
            this.BeamColoured.SetAllColours(GlowColour);

        }

        public void UpdateLensBeam()
        {

        }

        public void DrawLensBeam(Vector2 Position)
        {
            Beam.Draw(AssetContainer.pointBlendBatch04, AssetContainer.LensEffects, Position);
            BeamColoured.Draw(AssetContainer.pointBlendBatch04, AssetContainer.LensEffects, Position);
        }


    }
}
