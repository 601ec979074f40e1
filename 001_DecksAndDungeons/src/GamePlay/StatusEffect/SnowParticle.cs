/*
 * Drifting snowflake sprite anchored at Position and wobbled by the sum of two sine oscillators.
 * Their amplitudes and rates are randomised per particle, so neighbouring flakes do not move in
 * step. Update only advances the oscillators; Draw recomputes the location from them each frame
 * and renders the flake plus a larger, fainter glow.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
namespace DecksAndDungeons.GamePlay.StatusEffect
{
    class SnowParticle : GameObject
    {
        DualSinOscillator dualsin;
        DualSinOscillator dualsinTwo;
        public Vector2 Position;
        GameObject Glow;
        float ALPHASPEED;
        public SnowParticle()
        {
            DrawRect = new Rectangle(0, 102, 28, 28);
            SetAllColours(0.85f, 0.85f, 1.0f);
            SetDrawOriginToCentre();
            Glow = new GameObject(this);
            dualsin = new DualSinOscillator(MathStuff.getRandomFloat(0.1f,0.7f), MathStuff.getRandomFloat(0.1f, 0.7f), MathStuff.getRandomFloat(0.3f,4.0f), MathStuff.getRandomFloat(0.5f, 4.0f));
            dualsinTwo = new DualSinOscillator(MathStuff.getRandomFloat(0.1f, 0.7f), MathStuff.getRandomFloat(0.1f, 0.7f), MathStuff.getRandomFloat(0.3f,4.0f), MathStuff.getRandomFloat(0.5f, 4.0f));
        }
        public void UpdateSnowParticle(float DeltaTime)
        {
            // DeltaTime is scaled by 0.01 so both oscillators advance slowly and at the same rate.
            dualsin.UpdateDualSinOscillator(DeltaTime * 0.01f);
            dualsinTwo.UpdateDualSinOscillator(DeltaTime * 0.01f);
        }
        public void DrawSnowParticle()
        {
            // Position stays the fixed anchor. The second oscillator's offset is weighted 35
            // against 15 for the first, so it produces the larger sway.
            vLocation = Position + (dualsin.CurrentOffset * 15.0f)+(dualsinTwo.CurrentOffset*35.0f);
            scale = 0.2f;
            fAlpha  = 0.7f;
            WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet,fAlpha);
            WorldOffsetDraw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, fAlpha);
            Glow.scale = 0.5f;
            Glow.fAlpha = 0.6f;
            Glow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);
        }
    }
}
