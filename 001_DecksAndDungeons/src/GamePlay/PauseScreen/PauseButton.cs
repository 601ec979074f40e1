/*
 * Draws and hit-tests the pause button as a GameObject sprite. UpdatePauseButton reports a press
 * for the frame and swallows the input it used. UpdateDuringExit takes its place once the battle
 * has ended and fades the button out, and both keep the inherited alpha easing running for
 * DrawPauseButton.
 */
using GalvoVio;
using GalvoVio.Input;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.PauseScreen
{
    /// <summary>
    /// The pause button at the top left of the battle. A tap on it, the start button or escape
    /// presses it while it may be pressed; once the battle is over it fades away.
    /// </summary>
    class PauseButton : GameObject
    {
        /// <summary>
        /// Uses a 19 by 19 sprite, centred, so vLocation is the button's centre: at scale 3 it
        /// covers about 57 pixels around (80, 80). The premium PC build takes its scale from
        /// RenderMath and sits closer to the corner.
        /// </summary>
        public PauseButton()
        {
            DrawRect = new Rectangle(64, 652, 19, 19);
            SetDrawOriginToCentre();
            vLocation = new Vector2(80, 80);
            scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2f);
                vLocation = new Vector2(40f, 40f);
            }
        }

        public bool UpdatePauseButton(Player player, float DeltaTime, bool CanBePressed)
        {
            // Colours are eased before the CanBePressed check, so fades keep running while presses
            // are ignored.
            UpdateColours(DeltaTime);
            if (!CanBePressed)
                return false;

            // Only the first released tap is tested, and the hit box height is stretched by the
            // screen's upward ratio.
            bool Pressed = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0])
                || player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause]
                || PC_KeyState.Escape_PressedThisFrame;
            if (Pressed)
            {
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickTwo, -0.2f, 1f);
                // Consumes the press: the start flag is cleared and the tap is moved far
                // off-screen, so later checks in the same frame do not act on it again.
                player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause] = false;
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
            }
            return Pressed;
        }

        public void UpdateDuringExit(float DeltaTime)
        {
            // The fade is started only while the target is not yet zero, which stops every later
            // frame from restarting it.
            if (fTargetAlpha != 0f)
            {
                SetAlpha(true, 0.3f, 0f, 0f);
            }
            UpdateColours(DeltaTime);
        }

        public void DrawPauseButton()
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Vector2.Zero, fAlpha);
        }
    }
}
