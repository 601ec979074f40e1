/*
 * Draws a bobbing arrow above a tile. It is raised by the unit's sprite height and moved up and
 * down by a sine oscillator. The oscillator advances on every update, but colour fading only runs
 * while the arrow is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Status
{
    class PetArrow : GameObject
    {
        SinSocillator sinny;
        int SpriteHeight;

        public PetArrow(int _SpriteHeight)
        {
            SpriteHeight = _SpriteHeight;

            sinny = new SinSocillator(.5f, 1f);

            DrawRect = new Rectangle(29, 98, 14, 11);
            // With a bottom origin, the raised point is the arrow's lower edge.
            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            SetAlpha(false, 1f, 1f, 0f);
            SetColourDelay(1f);
        }

        public void UpdatePetArrow(float DeltaTime)
        {
            sinny.UpdateSinOscillator(DeltaTime);
            if (bActive)
            {
                UpdateColours(DeltaTime);
            }
        }

        public void DrawPetArrow(Vector2 TileCentre)
        {
            // Raised by (SpriteHeight + 5) × zoom × vertical ratio; a 16-pixel sprite at zoom 2
            // and ratio 1 sits 42 pixels up, with the bob adding up to 5 × the oscillator offset.
            Vector2 ff = RenderMath.TranslateWorldSpaceToScreenSpace(TileCentre);
            ff.Y -= (SpriteHeight + 5) * Galvovio.WorldOriginandScale.Z * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            scale = Galvovio.WorldOriginandScale.Z;
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, ff + new Vector2(0, 5 * sinny.CurrentOffset));
        }
    }
}
