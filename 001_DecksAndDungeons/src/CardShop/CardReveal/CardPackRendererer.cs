/*
 * Draws a card pack that wobbles on a two-sine oscillator while an orange glow fades in behind it.
 * Once the glow is fully opaque, it plays the burst (with sounds on the premium PC build), starts
 * fading the pack out and expands a second, brighter glow. ISFadingUpToExplode separates the two
 * phases and is cleared only once, so the burst fires a single time. UpdateCardPackRendererer
 * should run each frame before DrawCardPackRendererer. It returns true on every frame after the
 * pack's alpha drops below one half, which marks the pack as open.
 */
using GalvoVio;
using GalvoVio.Objects;
using DecksAndDungeons.Audio;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.CardShop.CardReveal
{
    class CardPackRendererer : GameObject
    {
        DualSinOscillator dualsin;
        GameObject Glower;
        GameObject Glower2;
        bool ISFadingUpToExplode;
        float ScaleMultiplier;

        public CardPackRendererer(bool IsPremium, bool ISSingleCard)
        {
            // Random values between 0.2 and 0.7 keep separate packs from wobbling in step.
            dualsin = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 3, 3);
            // Later assignments override earlier ones, so single card wins over premium, and
            // premium wins over the plain pack. On the premium PC build, premium and single card
            // use the same rect.
            if (DebugFlags.IsPremiumPCVersion)
                DrawRect = new Rectangle(423, 487, 101, 166);
            else
                DrawRect = new Rectangle(0, 858, 101, 166);

            if(IsPremium)
            {
                if (DebugFlags.IsPremiumPCVersion)
                    DrawRect = new Rectangle(525, 487, 101, 166);
                else
                    DrawRect = new Rectangle(334, 858, 101, 166);
            }
            if (ISSingleCard)
            {
                if (DebugFlags.IsPremiumPCVersion)
                    DrawRect = new Rectangle(525, 487, 101, 166);
                else
                     DrawRect = new Rectangle(436, 858, 101, 166);
            }
            SetDrawOriginToCentre();
            scale = 2;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(1f);
            }

            ISFadingUpToExplode = true;
            Glower = new GameObject();
            Glower.DrawRect = new Rectangle(102, 811,145,213);
            Glower.SetDrawOriginToCentre();
            Glower.scale = scale;
            // Glower2 is built from Glower before the colour and alpha calls below, which apply to
            // Glower alone; Glower2 then gets its own white-yellow colour and alpha.
            Glower2 = new GameObject(Glower);
            Glower.SetAllColours(new Vector3(1f, 0.7f, 0.2f));
            Glower.SetAlpha(0f);
            Glower.SetAlpha(false,2f,0f,1f);
            Glower.SetColourDelay(0.3f);
            Glower2.bActive = false;
            Glower2.SetAlpha(false,0.1f,0f,0.9f);
            Glower2.SetAllColours(1f, 1f, 0.8f);
        }

        public bool UpdateCardPackRendererer(float DeltaTime)
        {
            // The oscillator speeds up as the glow brightens: it advances by DeltaTime × (1 + 10 ×
            // glow alpha), so at alpha 0.5 it moves six times as fast.
            if(ISFadingUpToExplode)
                dualsin.UpdateDualSinOscillator(DeltaTime + (Glower.fAlpha*DeltaTime*10));


            // This needs the glow alpha to land exactly on 1. Clearing the flag here stops the
            // burst from repeating on later frames.
            if (Glower.fAlpha == 1 && ISFadingUpToExplode)
            {
                if (DebugFlags.IsPremiumPCVersion)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Thunder,0);
                    LoopingSoundHandler.PlayLoopongSoundEffects(SoundEffectType.WindChimes,"CHIMES",-1f,0.1f);
                }
                ISFadingUpToExplode = false;
                SetAlpha(false,0.2f,1f,0f);
                SetColourDelay(0.07f);
                Glower.SetAlpha(true,1,1,0);
            }

            UpdateColours(DeltaTime);
            Glower.UpdateColours(DeltaTime);
            if (!ISFadingUpToExplode)
            {
                Glower2.UpdateColours(DeltaTime);
                Glower2.scale = scale + ScaleMultiplier;
                // Glower2 grows by 5 per second on top of the base scale, so from scale 2 it
                // reaches 4 after 0.4 s.
                ScaleMultiplier += DeltaTime * 5;
                if (fAlpha < 0.5f)
                {
                    Glower.scale+=DeltaTime*2;
                    if (Glower.scale < 0)
                        Glower.scale = 0;
                    // Checking the target alpha starts Glower2's fade-out only once, rather than
                    // restarting it every frame.
                    if(Glower2.fTargetAlpha != 0)
                    {
                        Glower2.SetAlpha(true, 0.6f, Glower2.fAlpha, 0f);
                    }
                    return true;
                }
            }
            return false;
           
        }

        public void DrawCardPackRendererer(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet,dualsin.CurrentOffset+Offset);
            // When NoStrobe is set, Glower2 is skipped, so the expanding flash never shows.
            if(!GameFlags.NoStrobe)
                Glower2.Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet, dualsin.CurrentOffset+Offset+vLocation);
            Glower.Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet, dualsin.CurrentOffset+Offset+vLocation);
        }
    }
}
