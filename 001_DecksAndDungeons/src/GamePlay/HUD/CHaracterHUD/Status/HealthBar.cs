/*
 * Animates a health fraction shared by two bars: a 16-wide bar (12 when shortened) drawn at world
 * zoom with the health number, and a 64-wide bar drawn at pixel scale without text.
 * UpdateHealthBar eases the shown fullness toward health ÷ max and flashes both bars white while
 * it moves. ForceHealth jumps both bars to the value at once. Both bars always receive the same
 * fullness, so either draw method shows the same value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Status
{
    class HealthBar
    {
        UIBar uibar;
        /// <summary>
        /// The fraction currently shown. It trails TargetFullness, the clamped health ratio, and is
        /// the only value passed to the bars.
        /// </summary>
        float LastFullness;
        float TargetFullness;
        float TransitionStart;
        GameObject Value;
        int Health;
        LerpHandler_Float ProgressLerper;
        Vector2 UIBArEXOffset;

        UIBar uibarFORPC;
        #region HealthBar

        public HealthBar(bool DrawPink = false, bool DrawSHorterBar = false)
        {
            uibar = new UIBar(new Vector2(16, 4), 1, Game1.WhitePixelRect, true);
            uibarFORPC = new UIBar(new Vector2(64, 4), 1, Game1.WhitePixelRect, true);

            if (DrawSHorterBar)
            {
                // The shorter bar replaces uibar before SetUpGreenBar and the pink colours are
                // applied, so it gets the same styling; it is also shifted 10 pixels right.
                UIBArEXOffset.X = 10;
                uibar = new UIBar(new Vector2(12, 4), 1, Game1.WhitePixelRect, true);
            }
            uibar.SetUpGreenBar(false);
            uibarFORPC.SetUpGreenBar(false);
            if (DrawPink)
            {
                // Byte colour values divided by 255 to give the 0–1 range.
                uibar.BarContents.SetAllColours(new Vector3(220, 0, 110) / 255);
                uibar.BarContentsBottomLowlight.SetAllColours(new Vector3(160, 0, 110) / 255);
                uibar.BarContentsTopHighLight.SetAllColours(new Vector3(220, 80, 110) / 255);

                uibarFORPC.BarContents.SetAllColours(new Vector3(220, 0, 110) / 255);
                uibarFORPC.BarContentsBottomLowlight.SetAllColours(new Vector3(160, 0, 110) / 255);
                uibarFORPC.BarContentsTopHighLight.SetAllColours(new Vector3(220, 80, 110) / 255);
            }
            LastFullness = 1;
            uibar.SetFullness(1f);
            uibarFORPC.SetFullness(1f);
            ProgressLerper = new LerpHandler_Float();
            ProgressLerper.SetLerp(true, -1f, -1f, 3f);
            Value = new GameObject();
            Value.vLocation.X = -60;
            Value.scale = 2;
        }

        /// <summary>
        /// Skips the easing so the bar shows the new value at once. Unlike UpdateHealthBar, this
        /// ratio is not clamped to 0–1.
        /// </summary>
        public void ForceHealth(int HealthNow, int StartingHealth)
        {
            float Target = (float)HealthNow / (float)StartingHealth;
            TargetFullness = Target;
            LastFullness = Target;

            uibar.SetFullness(LastFullness);
            uibarFORPC.SetFullness(LastFullness);
        }

        public void UpdateHealthBar(float DeltaTime, int HealthNow, int StartingHealth)
        {
            Health = HealthNow;
            ProgressLerper.UpdateLerpHandler(DeltaTime);

            // This is float division, so a StartingHealth of 0 does not throw. The clamp keeps
            // overheal from overfilling the bar.
            float Target = (float)HealthNow / (float)StartingHealth;
            Target = MathHelper.Clamp(Target, 0f, 1f);
            if (TargetFullness != Target)
            {
                TargetFullness = Target;

            }

            // Moves 0.3 of a full bar per second and snaps onto the target if it overshoots. From
            // 1.0 to 0.5 takes about 1.67 s, or 0.0048 per frame at a DeltaTime of 0.016. The
            // white flash is renewed on every frame of the movement.
            if (TargetFullness != LastFullness)
            {
                if (LastFullness < TargetFullness)
                {
                    LastFullness += DeltaTime * .3f;

                    uibar.SetWhiteFlash(.3f, .5f);
                    uibarFORPC.SetWhiteFlash(.3f, .5f);
                    if (LastFullness > TargetFullness)
                    {
                        LastFullness = TargetFullness;
                    }
                }
                else
                {
                    LastFullness -= DeltaTime * .3f;
                    uibar.SetWhiteFlash(.3f, .5f);
                    uibarFORPC.SetWhiteFlash(.3f, .5f);
                    if (LastFullness < TargetFullness)
                    {
                        LastFullness = TargetFullness;
                    }
                }
            }
            uibar.SetFullness(LastFullness);
            uibarFORPC.SetFullness(LastFullness);
            uibar.UpdateUIBar(DeltaTime);
            uibarFORPC.UpdateUIBar(DeltaTime);

        }

        public void DrawHealthBarNoText(Vector2 Offset, SpriteBatch spritebatchForStatus)
        {
            uibarFORPC.DrawUI_Bar(spritebatchForStatus, Offset, AssetContainer.SpriteSheet, false, RenderMath.GetPixelSizeBestMatch(1));
        }

        public void DrawHealthBar(Vector2 Offset, SpriteBatch spritebatchForStatus)
        {
            // Places the bar half a tile left and 2 units down, plus 3 units right, all scaled by
            // world zoom. It then adds a fixed 20 pixels and any short-bar offset.
            Vector2 ff = new Vector2(-TileMath.HalfTileSize, 2 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * Galvovio.WorldOriginandScale.Z;
            ff.X += 3 * Galvovio.WorldOriginandScale.Z;
            uibar.DrawUI_Bar(spritebatchForStatus, UIBArEXOffset + Offset + ff + new Vector2(20, 0), AssetContainer.SpriteSheet, false, Galvovio.WorldOriginandScale.Z);


            // Resets the −60 set in the constructor on every draw. The text position leaves out
            // the 20-pixel and short-bar shifts, so the number stays at the same place when the
            // bar is shortened.
            Value.vLocation = new Vector2(0f, -8f);
            TextFunctions.DrawTextWithDropShadow(Health.ToString(), Value.scale, Value.vLocation + Offset + ff, Value.GetColour(), Value.fAlpha, AssetContainer.springFont, spritebatchForStatus, false);

        }


        #endregion
    }

}
