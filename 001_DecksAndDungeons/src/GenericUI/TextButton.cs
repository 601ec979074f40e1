/*
 * Renders a nine-slice button with a text label, an optional controller-button glyph and an
 * optional flashing highlight, and reports when it is activated. UpdateTextButton runs each frame.
 * It advances the flash oscillator and returns true when the assigned controller button is pressed
 * this frame or a touch release lands inside the box. It also sets MouseOver when a touch point or
 * the mouse is over the box. DrawTextButton reads MouseOver to choose the highlighted slice and
 * then clears it, so Update must run before Draw every frame for hover to show. The Set* style
 * methods swap the slice sprites and the text colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Input;
using GalvoVio.Objects;

namespace DecksAndDungeons.GenericUI
{
    internal class TextButton
    {
        public Vector2 vLocation;
        private GameObjectNineSlice nineslicer;
        private GameObjectNineSlice nineslicerMouseOver;
        /// <summary>
        /// Brightness of the flash overlay; it stays at -1 while not flashing, and the overlay is
        /// only drawn when the value is above zero.
        /// </summary>
        private float Flash;
        /// <summary>
        /// Width and height of the button, used both for drawing the slices and for every hit test,
        /// so the clickable area always matches what is drawn.
        /// </summary>
        private Vector2 VSCAle;
        public bool MouseOver;
        private GameObject TXT;
        public bool IsFlashing;
        private string WriteTis;
        private bool IsDisable;
        private SinSocillator sin;
        /// <summary>
        /// Glyph drawn beside the label; it stays null until AddControllerButton is called, and
        /// both Update and Draw skip all controller handling while it is null.
        /// </summary>
        private TRC_Helper.ControllerUI.TRC_ButtonDisplay controllerButton;
        public ControllerButton controllerbutton;
        /// <summary>
        /// When true the glyph is only shown while hovered and its press is not treated as
        /// activation.
        /// </summary>
        private bool ControllerButtonIsRenderOnly;
        /// <summary>
        /// Multiplies every draw alpha; a value below 1 also marks the button as locked.
        /// </summary>
        private float LockAlpha = 1.0f;
        public bool IsLocked = false;
        /// <summary>
        /// Set by SetSpecialWhiteText; it makes the label draw white at its own alpha, ignoring the
        /// slice and lock alpha.
        /// </summary>
        private bool SpecialTextAndBlock = false;

        public TextButton(string TextToDraw,float Length = 150f)
        {
            Flash = -1.0f;
            WriteTis = TextToDraw;

            nineslicer = new GameObjectNineSlice(new Rectangle(189, 650, 21, 21), 7,-1);
            nineslicerMouseOver = new GameObjectNineSlice(new Rectangle(211, 650, 21, 21), 7,-1);
            nineslicer.scale=2.0f;
            nineslicerMouseOver.scale=2.0f;

            TXT = new GameObject();
            TXT.SetAllColours(0, 0, 0);
            TXT.scale = 3.0f;

            if (DebugFlags.IsPremiumPCVersion)
            {
                // On the premium PC build the text and slice scales come from the pixel-size
                // matcher instead of the fixed 3 and 2.
                TXT.scale = RenderMath.GetPixelSizeBestMatch(2.0f);
                nineslicer.scale = RenderMath.GetPixelSizeBestMatch(1.0f);
                nineslicerMouseOver.scale = RenderMath.GetPixelSizeBestMatch(1.0f);
            }

            sin = new SinSocillator(2, 1);
            // Height is 45 scaled by the ultra-wide multiplier; width is the requested length.
            VSCAle = new Vector2(Length, 45*Galvovio.UltraWideSreenUpwardsMultiplier);

            if (DebugFlags.IsPremiumPCVersion)
            {
                // Keeps the box proportional to the text scale. For example, if the matched text
                // scale were 2, a 150 by 45 box would shrink to 100 by 30 (before the multiplier);
                // at scale 3 it is unchanged.
                VSCAle *= TXT.scale / 3f;
            }
        }
        public Vector2 GetVSCAle()
        {
            return VSCAle;
        }

        public void SetBlue()
        {
            // Keeps the current slice scale so that any premium scaling chosen in the constructor
            // carries over to the new sprites.
            float SC=nineslicer.scale;
            nineslicer = new GameObjectNineSlice(new Rectangle(101, 650, 21, 21), 7,-1);
            nineslicerMouseOver = new GameObjectNineSlice(new Rectangle(123, 650, 21, 21), 7, -1);
            nineslicer.scale=SC;
            nineslicerMouseOver.scale=SC;
            TXT.SetAllColours(1, 1, 1);
        }
        public void SetVScale(Vector2 _VSCAle)
        {
            VSCAle = _VSCAle;
            // Only Y receives the ultra-wide multiplier, matching how the constructor builds the
            // height.
            VSCAle.Y *= Galvovio.UltraWideSreenUpwardsMultiplier;
        }
        public void AddControllerButton(ControllerButton button, bool IsRenderOnly = false)
        {
            controllerbutton = button;
            ControllerButtonIsRenderOnly = IsRenderOnly;

            // Default glyph scale is 2 units of the screen-ratio and ultra-wide multipliers. On
            // console, the first language group raises it to 3, the second group sets it to 2
            // again, and any other language keeps the default.
            float ButtonScale = RenderMath.GetPixelSizeBestMatch(2 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier);
            if (GameFlags.IsConsoleVersion)
            {
                if (PlayerDir.PStats.thislanguage == Localization.Language.Chinese_Simplified || PlayerDir.PStats.thislanguage == Localization.Language.Chinese_Traditional || PlayerDir.PStats.thislanguage == Localization.Language.Korean || PlayerDir.PStats.thislanguage == Localization.Language.Japanese || PlayerDir.PStats.thislanguage == Localization.Language.English || PlayerDir.PStats.thislanguage == Localization.Language.Dutch)
                {
                    ButtonScale = RenderMath.GetPixelSizeBestMatch(3 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier);
                }
                else if (PlayerDir.PStats.thislanguage == Localization.Language.German || PlayerDir.PStats.thislanguage == Localization.Language.French || PlayerDir.PStats.thislanguage == Localization.Language.Spanish || PlayerDir.PStats.thislanguage == Localization.Language.Italian)
                {
                    ButtonScale = RenderMath.GetPixelSizeBestMatch(2 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier);
                }
            }

            controllerButton = new TRC_Helper.ControllerUI.TRC_ButtonDisplay(ButtonScale);
            controllerButton.SetAsStaticButton(GameFlags.GetSelectedControllerType(), TRC_Helper.ButtonStyle.Simple, button, null, false);
        }

        public void SetRed()
        {
            nineslicer = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7,-1);
            nineslicerMouseOver = new GameObjectNineSlice(new Rectangle(167, 650, 21, 21), 7,-1);
            nineslicer.scale=2.0f;
            nineslicerMouseOver.scale=2.0f;
            TXT.SetAllColours(ColourData.Gold);

            if (DebugFlags.IsPremiumPCVersion)
            {
                nineslicer.scale =RenderMath.GetPixelSizeBestMatch(1.0f);
                nineslicerMouseOver.scale = RenderMath.GetPixelSizeBestMatch(1.0f);
            }
        }
        public void SetLockedAlpha(float MainAlpha)
        {
            // For example, 0.5 locks the button and draws it at half alpha, while 1 unlocks it.
            IsLocked = MainAlpha < 1f;
            LockAlpha = MainAlpha;
        }
        public void SetSpecialWhiteText()
        {
            SpecialTextAndBlock = true;
        }
        public void SetGold()
        {
            TXT.SetAllColours(0, 0, 0);
            nineslicer = new GameObjectNineSlice(new Rectangle(189, 650, 21, 21), 7,-1);
            nineslicerMouseOver = new GameObjectNineSlice(new Rectangle(211, 650, 21, 21), 7,-1);
            nineslicer.scale = 2.0f;
            nineslicerMouseOver.scale = 2.0f;

            if (DebugFlags.IsPremiumPCVersion)
            {
                nineslicer.scale = RenderMath.GetPixelSizeBestMatch(1.0f);
                nineslicerMouseOver.scale = RenderMath.GetPixelSizeBestMatch(1.0f);
            }
        }

        public void Disable(bool _IsDisable)
        {
            // Comparing first makes repeated calls with the same value do nothing.
            if (IsDisable != _IsDisable)
            {
                IsDisable = _IsDisable;
                if (IsDisable)
                {
                    nineslicer.fAlpha = 0.3f;
                    nineslicerMouseOver.fAlpha = 0.3f;
                    return;
                }
                nineslicer.fAlpha = 1f;
                nineslicerMouseOver.fAlpha = 1f;
            }
        }

        public bool UpdateTextButton(Player player, Vector2 Offset, float DeltaTime,float FilterOutAboveThis = 0f)
        {
            if (IsFlashing)
            {
                // The offset is read before the oscillator advances, so the value drawn this frame
                // is the one from before this frame's step.
                Flash = sin.CurrentOffset;
                sin.UpdateSinOscillator(DeltaTime);
            }
            else
            {
                Flash = -1f;
            }

            nineslicer.UpdateColours(DeltaTime);
            nineslicerMouseOver.UpdateColours(DeltaTime);

            if (controllerButton != null && !ControllerButtonIsRenderOnly)
            {
                if (controllerbutton == ControllerButton.A)
                {
                    // With A and B swapped, the logical A button is answered by the physical B
                    // press and the reverse, so the shortcut follows the player's mapping.
                    if (FlagSettings.SwapABButtons)
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXBButton])
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXAButton])
                        {
                            return true;
                        }
                    }
                }
                else if (controllerbutton == ControllerButton.B)
                {
                    if (FlagSettings.SwapABButtons)
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXAButton])
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXBButton])
                        {
                            return true;
                        }
                    }
                }
                else if (controllerbutton == ControllerButton.X)
                {
                    if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXXButton])
                    {
                        return true;
                    }
                }
                else if (controllerbutton == ControllerButton.Y)
                {
                    if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXYButton])
                    {
                        return true;
                    }
                }
            }

            // The first touch point is tested first; the mouse is only tested when that touch
            // point misses the box.
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, VSCAle.X, VSCAle.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                // Points above FilterOutAboveThis are ignored. For example, with 100, a point at Y
                // 80 inside the box sets no hover; the default of 0 only filters negative Y.
                if(player.player.touchinput.MultiTouchTouchLocations[0].Y >= FilterOutAboveThis)
                {
                    // Hover is only shown when no controller is in use or the mouse is active, so
                    // a controller player does not get a hover highlight from a stale cursor
                    // position.
                    if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                    {
                        MouseOver = true;
                    }
                }
            }
            
            else if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, VSCAle.X, VSCAle.Y, MouseStatus.MousePosition))
            {
                if (MouseStatus.MousePosition.Y >= FilterOutAboveThis)
                {
                    if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                    {
                        MouseOver = true;
                    }
                }
            }

            // Activation comes from the first release tap, not from hover, and it is not limited
            // by controller mode; the same vertical filter applies.
            if(
                (player.player.touchinput.ReleaseTapArray[0].Y >= FilterOutAboveThis)
                &&
                MathStuff.CheckPointCollision(true, vLocation + Offset, 1, VSCAle.X, VSCAle.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                return true;
            }
            return false;
        }
        public void SetText(string TXT)
        {
            WriteTis = TXT;
        }
        public void DoRedFash()
        {
            nineslicerMouseOver.SetPrimaryColours(0.4f,new Vector3(1,0,0));
            nineslicer.SetPrimaryColours(0.4f, new Vector3(1, 0, 0));
        }
        public void DrawTextButton(Vector2 Offset,float ALphaMult = 1f)
        {
            DrawTextButton(Offset, AssetContainer.pointspritebatch03,ALphaMult);
        }
        public void DrawTextButton(Vector2 Offset, SpriteBatch spritebatch,float ALphaMult = 1f)
        {
            // The lock alpha is folded in once here, so the slices, text and glyph below all
            // inherit it.
            ALphaMult *= LockAlpha;
            // From here on Offset is the button centre in screen space.
            Offset += vLocation;

            if (MouseOver)
            {
                nineslicerMouseOver.fAlpha = ALphaMult;
                nineslicerMouseOver.DrawGameObjectNineSlice(spritebatch,AssetContainer.SpriteSheet, Offset, VSCAle);
            }
            else
            {
                nineslicer.fAlpha = ALphaMult;
                nineslicer.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, VSCAle);
            }

            if (Flash > 0)
            {
                // The flash draws the highlighted slice a second time on top of the normal one. A
                // flash of 0.5 gives a half-strength highlight overlay.
                nineslicerMouseOver.fAlpha = ALphaMult * Flash;
                nineslicerMouseOver.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, VSCAle);
            }

            float textSC = 1f;
            // Non-English labels are scaled down to fit the box width minus 10. English always
            // draws at the base text scale.
            if (PlayerDir.PStats.thislanguage != Localization.Language.English)
            {
                textSC = TextFunctions.GetStringPercentageReScaledToSpecificLength(WriteTis, VSCAle.X - 10, TXT.scale, AssetContainer.springFont, false, 1f);
            }

            if (SpecialTextAndBlock)
            {
                TextFunctions.DrawJustifiedText(WriteTis, TXT.scale * textSC, TXT.vLocation + Offset, Color.White, TXT.fAlpha * 1f, AssetContainer.springFont, spritebatch, false, false);
            }
            else
            {
                // Normal text alpha multiplies the text's own alpha, the resting slice alpha and
                // the draw multiplier, so fading or locking the button also fades its label.
                TextFunctions.DrawJustifiedText(WriteTis, TXT.scale * textSC, TXT.vLocation + Offset, TXT.GetColour(), TXT.fAlpha * nineslicer.fAlpha * ALphaMult, AssetContainer.springFont, spritebatch, false, false);
            }

            if (controllerButton != null && GameFlags.IsUsingController)
            {
                // A working shortcut glyph is shown whenever a controller is in use. A render-only
                // glyph appears only while hovered. Both are hidden if the last input came from
                // the keyboard.
                if (!ControllerButtonIsRenderOnly || MouseOver)
                {
                    if (!GameFlags.LastButtonPressWasWithKeyboard)
                    {
                        controllerButton.fAlpha = ALphaMult;
                        // The glyph sits 12 units inside the left edge of the box, level with the
                        // label.
                        controllerButton.DrawTRC_ButtonDisplay(spritebatch, AssetContainer.TRC_Sprites, TXT.vLocation + Offset + new Vector2(VSCAle.X * -0.5f + 12, 0), 1f);
                    }
                }
            }
            // Hover is cleared after drawing, so it only lasts until the next Update sets it
            // again.
            MouseOver = false;
        }
    }
}
