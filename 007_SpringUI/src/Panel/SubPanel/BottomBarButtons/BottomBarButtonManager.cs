/*
 * Draws a bar along the bottom of a panel with evenly spaced buttons and reports which one was
 * pressed. A bar-wide lerp slides the frame and all buttons together, 0 meaning shown and 1
 * meaning slid down by the bar height. It starts at 1, so Activate must be called before the bar
 * appears in place or takes input. Each button also keeps its own lerp on top of this.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Spring.UI.GenericUI.Background;
using GalvoVio;
using GalvoVio.Player;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
    class BottomBarButtonManager
    {
        BackgroundFrame frame;
        List<BottomBarButton> buttons;
        private LerpHandler_Float lerper;
        /// <summary>
        /// Static, so every bar shares the same 60-unit height, which the add-friends and clan-name
        /// tables read to size themselves.
        /// </summary>
        static float bottomBarHeight = 60;
        public BottomBarButtonManager(List<string> buttonStrings, PanelBase rootPanel)
        {
            buttons = new List<BottomBarButton>();
            // A null or empty list gives a bar with no buttons.
            if (buttonStrings != null && buttonStrings.Count > 0)
            {
                for (int i = 0; i < buttonStrings.Count; i++)
                {
                    buttons.Add(new BottomBarButton(true, buttonStrings[i]));
                }
            }

            lerper = new LerpHandler_Float();
            lerper.Value = 1;
            frame = Factory.FrameFactory.CreateBackgroundFrame(rootPanel.GetPanelSize().X, bottomBarHeight, ColourData.BottomBarColour);
            SetPositionsOnRotate(rootPanel);
        }

        public void SetButtonActive(int index, bool IsActivate = true)
        {
            if (IsActivate)
                buttons[index].Activate();
            else
                buttons[index].Deactivate();
        }

        public void SetAllButtonsActive(bool IsActivate = true)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (IsActivate)
                    buttons[i].Activate();
                else
                    buttons[i].Deactivate();
            }
        }

        public void Activate()
        {
            lerper.SetLerp(false, 1, 0, 3, false);
        }

        public void Deactivate()
        {
            lerper.SetLerp(false, 0, 1, 3, false);
        }

        public void UpdateBottomBarButtonManager(GalvoVio.Player.Player player, float DeltaTime, Vector2 Offset,out int buttonPressed)
        {
            buttonPressed = -1;
            lerper.UpdateLerpHandler(DeltaTime);
            frame.UpdateBackgroundFrame(DeltaTime);
            // Buttons are updated only while the bar is fully shown.
            if (lerper.Value == 0)
            {
                
                for (int i = 0; i < buttons.Count; i++)
                {
                    if (buttons[i].UpdateBottomBarButton(player, DeltaTime, Offset))
                    {
                        // The first pressed button wins: its tap is moved to -1000,-1000 so
                        // nothing reading that tap afterwards sees it, and the buttons after it
                        // are not updated this frame.
                        buttonPressed = i;
                        player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                        return;
                    }
                }
            }
        }

        public float GetBottomBarHeight()
        {
            return bottomBarHeight;
        }

        public void DrawBottomBarButtonManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The slide distance is the bar height scaled by the vertical screen ratio.
            Vector2 LerpOffset = new Vector2(0, lerper.Value * bottomBarHeight * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            frame.DrawBackgroundFrame(Offset + LerpOffset, spritebatch);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawBottomBarButton(Offset + LerpOffset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            frame.SetPositionsOnRotate();
            Vector2 offset = new Vector2(0, 0);
            float DistorSide = 1;
            // Landscape keeps the frame's size, aligns it with the panel's left edge and scales
            // its height by the vertical ratio for placement; portrait resizes it to panel width
            // by 60 and indents it by Paddings[2].
            if (Orientation.IsLandscape)
            {
                offset.X = rootPanel.GetPanelStartX();
                DistorSide = Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                frame.vScale = new Vector2(rootPanel.GetPanelSize().X, bottomBarHeight);
                offset.X = SpringUI_Main.Paddings[2];
            }

            // The frame's centre sits half a bar height above the screen bottom, less the bottom
            // padding, and is moved right by half its width so the offset marks its left edge.
            offset.Y = Galvovio.ReferenceScreenRes.Y - bottomBarHeight * 0.5f * DistorSide - SpringUI_Main.Paddings[1];
            offset.X += frame.GetWidth() * 0.5f;
            frame.SetLocation(offset);

            // Buttons split the width into count + 1 gaps: a 600-wide bar with two buttons puts
            // them 200 and 400 from its left edge.
            float width2 = frame.vScale.X / (buttons.Count + 1);
            float temp = width2;
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate();
                buttons[i].SetLocation(new Vector2(frame.vLocation.X - frame.GetWidth() * 0.5f + temp, frame.vLocation.Y));
                temp += width2;
            }
        }
    }
}
