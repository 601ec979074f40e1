/*
 * Lets the player pick a window resolution or fullscreen and applies it to the graphics device.
 * The constructor builds two stacked buttons, one showing the current choice and one labelled
 * "Apply", and starts a slide-in animation; update ignores input until that slide ends. Pressing
 * the first button steps the shared selection through the resolution enum, and "Apply" pushes the
 * selection to the device and saves it in the player's stats. Applying clamps windowed sizes to
 * the desktop display mode, calls ApplyChanges, and then refreshes the screen-size, render-ratio
 * and orientation state and raises a resolution-changed flag.
 */
using DecksAndDungeons;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.Settings.StructureCopy.Sound
{
    /// <summary>
    /// use for changing resolution of game
    /// </summary>
    internal class ScreenResolutionManager
    {
        public GFX_Resolution StartREsolution = GFX_Resolution._1024x768;
        private static bool fullscreen = false;
        /// <summary>
        /// Static, so the pending choice is shared by every instance; the constructor reloads it
        /// from the player's stats, and it only reaches the device and the stats when Apply is
        /// pressed.
        /// </summary>
        public static GFX_Resolution selectedres = GFX_Resolution._1024x768;
        public ScreenResolutionManager(Player player)
        {
            lerper = new LerpHandler_Float();
            // Starts the slide at -1 heading to 0; with the draw offset of value × -600, the
            // buttons begin 600 pixels to the right.
            lerper.SetLerp(true, -1, 0, 3, false);
            selectedres = player.stats.SelectedScreenResolution;
            StartREsolution = player.stats.SelectedScreenResolution;
            buttons = new List<TextButton>();
            TextButton button = new TextButton(GetGFX_ResolutionToString(player.stats.SelectedScreenResolution), 300);
            buttons.Add(button);
            button = new TextButton("Apply", 300);
            buttons.Add(button);
            for (int i = 0; i < buttons.Count; i++)
            {
                // Buttons stack 80 pixels apart: the resolution button at y 400 and Apply at y
                // 480.
                buttons[i].vLocation = new Vector2(780, 400 + (i * 80));
                buttons[i].AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);
            }
        }

        /// <summary>
        /// return value indicates whether a change must be done to its parent
        /// </summary>
        /// <param name="player"></param>
        /// <param name="DeltaTime"></param>
        /// <param name="graphics"></param>
        public bool UpdateScreenResolutionManager(Player player,  float DeltaTime, GraphicsDeviceManager graphics,GraphicsDevice graphicsDevice, int CntrollerSelectedIndex)
        {
           
            lerper.UpdateLerpHandler(DeltaTime);
            // Input is handled only when the slide-in value is exactly 0, so clicks during the
            // animation are ignored.
            if (lerper.Value ==0)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    // A button fires either from its own pointer update or from Confirm pressed on
                    // the controller while that button's index is selected.
                    if (buttons[i].UpdateTextButton(player, Vector2.Zero,  DeltaTime,0) || (CntrollerSelectedIndex==i&&player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm]))
                    {
                        // The list index is cast to the enum, so the button order in the
                        // constructor must match it: index 0 cycles, index 1 applies.
                        switch ((ScreenResButton)i)
                        {
                            case ScreenResButton.CycleRes:
                                // Adds one to the enum value and wraps modulo 9 back to the first
                                // value; landing on 800x600 or 1024x768 jumps to 1366x768, so the
                                // cycle never offers those two.
                                GFX_Resolution startres = (GFX_Resolution)(((int)selectedres + 1) % 9);
                                if (startres == GFX_Resolution._800x600 || startres == GFX_Resolution._1024x768)
                                {
                                    startres = GFX_Resolution._1366x768;
                                }
                                // Only the label and the pending choice change here; nothing
                                // reaches the device until Apply.
                                buttons[i].SetText(GetGFX_ResolutionToString(startres));
                                selectedres = startres;

                                break;
                            case ScreenResButton.Apply:
                                // The device is changed first, and the choice is saved to the
                                // player's stats afterwards.
                                SetNewScreenresolution(graphics, selectedres, graphicsDevice);
                                player.stats.SelectedScreenResolution = selectedres;
                                break;
                            case ScreenResButton.Back:
                                return true;
                        }
                    }

                }

            }
            return false;
        }

        /// <summary>
        /// Maps the enum to a pixel size, clamped to the desktop's current display mode for
        /// windowed sizes; Fullscreen and any unlisted value use the full desktop size.
        /// </summary>
        internal static void SetNewScreenresolution(GraphicsDeviceManager graphics, GFX_Resolution resolution, GraphicsDevice _GraphicsDevice)
        {
            int maxWidth = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            int maxHeight = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            int newHeight = 0;



            switch (resolution)
            {
                case GFX_Resolution._800x600:
                    int newWidth = 800 ;
                    newHeight = 600;
                    DoResSwitch(newWidth, newHeight,  graphics,maxWidth,maxHeight);
                    break;
                case GFX_Resolution._1024x768:
                    newWidth = 1024;
                    newHeight = 768;
                    DoResSwitch(newWidth, newHeight,  graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1280x720:
                    newWidth = 1280;
                    newHeight = 720;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1366x768:
                    newWidth = 1366;
                    newHeight = 768;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1440x900:
                    newWidth = 1440;
                    newHeight = 900;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1600x900:
                    newWidth = 1600;
                    newHeight = 900;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1680x1050:
                    newWidth = 1680;
                    newHeight = 1050;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution._1920x1080:
                     newWidth = 1920;
                    newHeight = 1080;
                    DoResSwitch(newWidth, newHeight, graphics, maxWidth, maxHeight);
                    break;
                case GFX_Resolution.Fullscreen:
                default:
                    graphics.IsFullScreen = true;
                    graphics.PreferredBackBufferWidth = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                    graphics.PreferredBackBufferHeight = Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
                    break;
            }

            // The follow-up calls come after ApplyChanges, so they run against the newly applied
            // back buffer size.
            graphics.ApplyChanges();
            Initialization.GetScreenResolution(_GraphicsDevice);
            RenderMath.SetUpScreenRatio();
            Orientation.SetRotationToFlipNextFrame();
            FlagSettings.ResolutionJustChanged = true;
        }
        /// <summary>
        /// Turns fullscreen off and clamps each side to the desktop size independently, so the
        /// aspect can change: 1280x720 on a 1024x768 desktop becomes 1024x720, and 1440x900 on a
        /// 1366x768 desktop becomes 1366x768.
        /// </summary>
        private static void DoResSwitch(int NewWidth, int NewHeight, GraphicsDeviceManager graphics,int MaxWidth,int MaxHeight)
        {
            graphics.IsFullScreen = false;
            if (NewWidth>MaxWidth)
            {
                NewWidth = MaxWidth;
            }
            if (NewHeight>MaxHeight)
            {
                NewHeight = MaxHeight;
            }
            graphics.PreferredBackBufferWidth = NewWidth;
            graphics.PreferredBackBufferHeight = NewHeight;
        }

        /// <summary>
        /// Builds the button label for a resolution; any value not listed, such as Count-style
        /// extras, yields an empty string.
        /// </summary>
        internal static string GetGFX_ResolutionToString(GFX_Resolution res)
        {

            string toreturn = "";
            switch (res)
            {
                case GFX_Resolution._800x600:
                    toreturn = "800 x 600";

                    break;
                case GFX_Resolution._1024x768:
                    toreturn = "1024 x 768";
                    break;
                case GFX_Resolution._1280x720:
                    toreturn = "1280 x 720";
                    break;
                case GFX_Resolution._1366x768:
                    toreturn = "1366 x 768";
                    break;
                case GFX_Resolution._1440x900:
                    toreturn = "1440 x 900";
                    break;
                case GFX_Resolution._1600x900:
                    toreturn = "1600 x 900";
                    break;
                case GFX_Resolution._1680x1050:
                    toreturn = "1680 x 1050";
                    break;
                case GFX_Resolution._1920x1080:
                    toreturn = "1920 x 1080";
                    break;
                case GFX_Resolution.Fullscreen:
                    toreturn = "Fullscreen";
                    break;
            }
            return toreturn;
        }


        /// <summary>
        /// enum for types of button in screen resolution settings menu
        /// </summary>
        private enum ScreenResButton
        {
            /// <summary>
            /// The order of these values matches the button indices handled in the update switch.
            /// </summary>
            CycleRes,
            Apply,
            Back,
            Count
        }

        /// <summary>
        /// use to draw the manager
        /// </summary>
        public void DrawScreenResolutionManager(int ControllerSelected)
        {

            for (int i = 0; i < buttons.Count; i++)
            {

                // With a controller, the highlight follows the selected index instead of the
                // pointer.
                if (GameFlags.IsUsingController)
                {
                    buttons[i].MouseOver = ControllerSelected == i;
                }


                // All buttons slide together by value × -600, reaching their resting place when
                // the value is 0.
                buttons[i].DrawTextButton(new Vector2(lerper.Value * -600, 0),1f);
            }

        }

        List<TextButton> buttons;
        private LerpHandler_Float lerper;
    }
}
