/*
 * Draws an animated gate built from layered sprites: a base, a circle effect drawn three times at
 * different rotations and alphas, a top stone, a glow, and additive big-glow and white-flash
 * layers. It is built either as a fixed gate near (512, 339) or as a summoning circle that
 * re-reads the world origin and scale on every draw. DoTransition starts the white flash.
 * UpdateLinkGateRenderer advances the rotations and colour fades, and once the flash is fully
 * opaque it plays the burst sounds, hides the circle effect and fades the flash and glow out.
 * Update is expected each frame before DrawLinkGateRenderer, which reads the alphas it produces.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Input;

namespace DecksAndDungeons.GamePlay.SpecialRooms.ChestRoom
{
    class LinkGateRenderer : GameObject
    {
        /// <summary>
        /// Child layers created with this object as their parent. Each keeps its own source
        /// rectangle, alpha and scale, and in summoning mode the draw method sets their position
        /// and scale itself.
        /// </summary>
        GameObject Botton, CirleEffect, TopStone,Glow, BIGGlow, WHITE;
        bool IsBegining;
        /// <summary>
        /// Separate angles for the three circle-effect passes, changed by +0.2, -0.5 and +0.4 per
        /// second so the passes drift against each other.
        /// </summary>
        float Rotation1, Rotation2, Rotation3;

        bool IsSummoningCircle;
        /// <summary>
        /// Set by DoTransition and not cleared anywhere here, so callers can tell the gate has been
        /// triggered.
        /// </summary>
        public bool HasUsedGate = false;

        public LinkGateRenderer(bool _IsSummoningCircle =false)
        {
            IsSummoningCircle = _IsSummoningCircle;
            DrawRect = new Rectangle(802, 1025, 288, 257);

            SetDrawOriginToCentre();

            vLocation = new Vector2(512, 339);

            if (_IsSummoningCircle)
            {
                // In summoning mode the gate starts at the play-area centre instead of the fixed
                // screen point, though the draw method replaces this position every frame.
                vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetPlayCenter());

            }
      
            scale = RenderMath.GetPixelSizeBestMatch(2);

            Botton = new GameObject(this);
            Botton.DrawRect = new Rectangle(514, 1283, 64, 64);
            Botton.SetDrawOriginToCentre();

            CirleEffect = new GameObject(this);
            CirleEffect.DrawRect = new Rectangle(645, 1283, 64, 64);
            CirleEffect.SetDrawOriginToCentre();

            TopStone = new GameObject(this);
            TopStone.DrawRect = new Rectangle(580, 1283, 64, 64);
            TopStone.SetDrawOriginToCentre();

            Glow = new GameObject(this);
            Glow.DrawRect = new Rectangle(0, 1347, 124, 124);
            Glow.SetDrawOriginToCentre();
      

            //bg whiote
            WHITE = new GameObject(this);
            WHITE.DrawRect = Game1.WhitePixelRect;
            WHITE.SetDrawOriginToCentre();
            // The white pixel is stretched by the circle sprite's 64-pixel width so the flash
            // starts at the circle's size. It stays invisible until DoTransition.
            WHITE.scale *= CirleEffect.DrawRect.Width;
            WHITE.SetAlpha(0);

            BIGGlow = new GameObject(this);
            BIGGlow.DrawRect = new Rectangle(48, 70, 64, 64);
            BIGGlow.SetDrawOriginToCentre();
            BIGGlow.SetAlpha(0.5f);
            BIGGlow.scale *= 3;
            CirleEffect.bActive = true;

            // Summoning mode switches to other sprites on the same sheet. The glow ends up as the
            // top stone's rectangle moved 65 pixels right (X 841), with the same origin, tinted
            // red.
            if (IsSummoningCircle == true)
            {
                Botton.DrawRect.X = 711;
                TopStone.DrawRect.X = 776;
                CirleEffect.DrawRect.X = 905;
                Glow.DrawRect = new Rectangle(840, 1282, 64, 64);
                Glow.SetDrawOriginToCentre();

                Glow.DrawRect = TopStone.DrawRect;
                Glow.DrawRect.X += 65;
                Glow.DrawOrigin = TopStone.DrawOrigin;
                Glow.SetAllColours(1f, 0.2f, 0.2f);

            }
        }

        public void DoTransition()
        {
            // Only the opening sound differs between modes; the flag and the flash set below are
            // shared.
            if (IsSummoningCircle == false)
            {
                SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ThunderSwell, 0, 1);
            }
            else
            {
                SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.LinkGateStart, 0, 0.5f);
                
            }

            HasUsedGate = true;
            // The update loop waits for this layer's alpha to reach exactly 1, so this fade is
            // what eventually triggers the burst.
            WHITE.SetAlpha(false, 0.3f, 0, 1);
            IsBegining = true;
        
        }

        public void UpdateLinkGateRenderer(float DeltaTime)
        {
            Rotation1 += DeltaTime * 0.2f;
            Rotation2 -= DeltaTime * 0.5f;

            Rotation3 += DeltaTime * 0.4f;

            if (IsBegining == true)
            {
                // This is an exact comparison, so the burst fires only when UpdateColours has
                // brought the flash to fully opaque. Each mode then plays its own set of layered
                // sounds.
                if (WHITE.fAlpha == 1)
                {
                    if (IsSummoningCircle == false)
                    {
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.LinkGateLaser, 0, 0.5f);
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.LinkGateThunder, 0, 1);
                    }
                    else
                    {
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CardTurn01, -1, 0.5f);
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CardTurn01, -0.5f, 0.5f);
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.CardTurn02, -0.5f, 0.5f);
                        SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Thunder, -1, 1);
                    }
                  
                    //bigger circle effect
                    WHITE.SetAlpha(false, 1, 1, 0);
                    // As the flash reverses, the circle effect is hidden and deactivated so the
                    // draw method skips its three passes, and the glow starts its own fade.
                    CirleEffect.SetAlpha(0f);
                    CirleEffect.bActive = false;
                    Glow.SetAlpha(false, 0.4f, 1, 0);
                
                }
            }
            // Both fades advance every frame, whether or not a transition is running.
            WHITE.UpdateColours(DeltaTime);
            Glow.UpdateColours(DeltaTime);

        }

        public void DrawLinkGateRenderer()
        {
            if (IsSummoningCircle == false)
            {

                Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            }
            else
            {
                // Summoning mode follows the world view. On each draw the position comes from the
                // world origin's X and Y and the scale from its Z, and both are pushed to every
                // child so the circle tracks the view.
                vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(Galvovio.WorldOriginandScale.X, Galvovio.WorldOriginandScale.Y));
            
                scale = Galvovio.WorldOriginandScale.Z;
                Botton.scale = scale;
                CirleEffect.scale = scale;
                TopStone.scale = scale;
                WHITE.scale = scale * 54;

                Botton.vLocation = vLocation;
                CirleEffect.vLocation = vLocation;
                WHITE.vLocation = vLocation;
                TopStone.vLocation = vLocation;
                BIGGlow.vLocation = vLocation;
                Glow.vLocation = vLocation;
                
                Glow.scale = scale;
            }
            Botton.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            if (CirleEffect.bActive == true)
            {
                // Zeroing the angles here makes the summoning circle's passes draw unrotated, even
                // though the update method keeps adding to them.
                if (IsSummoningCircle == true)
                {
                    Rotation1 = 0;
                    Rotation2 = 0;
                    Rotation3 = 0;
                    
                }

                // The one circle sprite is drawn three times, with alpha and rotation changed
                // between draws: full opacity at Rotation1, then 0.4 at Rotation2, then 0.2 at
                // Rotation3.
                CirleEffect.SetAlpha(1);
                CirleEffect.Rotation = Rotation1;
                CirleEffect.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

                CirleEffect.SetAlpha(0.4f);
                CirleEffect.Rotation = Rotation2;
                CirleEffect.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

                CirleEffect.Rotation = Rotation3;

                CirleEffect.SetAlpha(0.2f);
                CirleEffect.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
               

            }

            // This is reset on every draw because the last step below stretches the same object to
            // 1400. Without the reset, the next frame's local flash would be screen-sized. At
            // scale 2, the local flash is 108 times the white pixel.
            WHITE.scale = scale * 54;
            WHITE.Draw(AssetContainer.pointBlendBatch02, AssetContainer.SpriteSheet);
            TopStone.Draw(AssetContainer.pointspritebatch03, AssetContainer.Interiors);
            Glow.Draw(AssetContainer.pointspritebatch03, AssetContainer.Interiors);

            // The big glow's alpha is a shared sine pulse times 0.2 plus 40% of the flash; for
            // example, a pulse of 1 and a flash of 1 give 0.6. The second pass uses the slow pulse
            // alone.
            BIGGlow.fAlpha = GalvoVio.Objects.FlashingAlpha.MediumSin.fAlpha* 0.2f;
            BIGGlow.fAlpha += WHITE.fAlpha * 0.4f;

            BIGGlow.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet);
            BIGGlow.fAlpha = GalvoVio.Objects.FlashingAlpha.Slow.fAlpha * 0.2f;

            BIGGlow.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet);
            // The same white layer is drawn once more at scale 1400, from Vector2.Zero and at 40%
            // of its alpha, as a wide wash over the screen.
            WHITE.scale = 1400;
            WHITE.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, Vector2.Zero, WHITE.fAlpha * 0.4f);
        }
 
    }
}
