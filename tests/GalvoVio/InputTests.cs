/*
 * Covers input state that changes from frame to frame: grid navigation with a held-direction
 * repeat and an optional exit edge, touch taps and drags, keyboard press and hold edges, and
 * mouse-wheel momentum. Each piece compares against the frame before, so every test feeds a
 * sequence of frames.
 */
using GalvoVio.Buttons;
using GalvoVio.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace Tests
{
    public class InputTests
    {
        [Fact]
        public void HeldDirectionMovesGridOnceThenRepeatsAfterTheFirstInterval()
        {
            // 3 rows of 4; Down from index 1 goes to 5.
            var grid = new ControllerGridNavMatrix(4, 12, 1);
            DirectionPressed exited;

            // The first Down frame moves at once and returns true. The next 0.016 s frame with
            // Down still held does not move, and a 0.5 s frame passes the repeat interval, so the
            // selection steps on to 9.
            Assert.True(grid.UpdateGridNavigatorMatrix(false, true, false, false, 0.016f, out exited));
            Assert.Equal(5, grid.SelectedIndex);
            Assert.False(grid.UpdateGridNavigatorMatrix(false, true, false, false, 0.016f, out exited));
            Assert.Equal(5, grid.SelectedIndex);
            Assert.True(grid.UpdateGridNavigatorMatrix(false, true, false, false, 0.5f, out exited));
            Assert.Equal(9, grid.SelectedIndex);
        }

        [Fact]
        public void GridReportsExitOnlyPastAnEdgeSetAsExit()
        {
            // Ten items in rows of four put index 9 in the short last row, so Down has nowhere to
            // go.
            var grid = new ControllerGridNavMatrix(4, 10, 9);
            DirectionPressed exited;

            Assert.False(grid.UpdateGridNavigatorMatrix(false, true, false, false, 0.016f, out exited));
            Assert.Equal(DirectionPressed.None, exited);

            grid.SetExitRow(DirectionPressed.Down);
            // A frame with nothing pressed comes in between, so the next Down counts as a fresh
            // press rather than a held repeat still waiting on its interval.
            grid.UpdateGridNavigatorMatrix(false, false, false, false, 0.016f, out exited);
            grid.UpdateGridNavigatorMatrix(false, true, false, false, 0.016f, out exited);
            Assert.Equal(DirectionPressed.Down, exited);
            Assert.Equal(9, grid.SelectedIndex);
        }

        [Fact]
        public void TapIsSeenOnlyOnTheFrameTheFingerGoesDown()
        {
            var touch = new TouchInput();
            touch.SetTouchInput(Frame(TouchLocationState.Pressed, 100, 200));
            Assert.Equal(new Vector2(100, 200), touch.MultiTouchTapArray[0]);
            // A negative X marks an empty slot; the release slot stays empty while the finger is
            // down.
            Assert.True(touch.ReleaseTapArray[0].X < 0);

            touch.SetTouchInput(Frame(TouchLocationState.Moved, 100, 230));
            Assert.True(touch.MultiTouchTapArray[0].X < 0);
            Assert.True(touch.DragActive);
            // Moving from y 200 to 230 clears the tap, starts a drag, and gives a 30-pixel move
            // both for this frame and in total.
            Assert.Equal(new Vector2(0, 30), touch.DragVectorThisFrame);
            Assert.Equal(30, touch.TotalDragLength);

            touch.SetTouchInput(Frame(TouchLocationState.Released, 100, 230));
            Assert.Equal(new Vector2(100, 230), touch.ReleaseTapArray[0]);
            Assert.False(touch.DragActive);
            Assert.Equal(0, touch.TouchCount);

            // An empty frame clears the release recorded the frame before, so a release is seen
            // only once.
            touch.SetTouchInput(new TouchCollection());
            Assert.True(touch.ReleaseTapArray[0].X < 0);
        }

        [Fact]
        public void KeyIsPressedThisFrameOnlyOnTheFirstFrameItIsDown()
        {
            // The keyboard state is static, so an empty frame first sets the previous state to no
            // keys before W goes down.
            PC_KeyState.SetUpKeyboardState(new KeyboardState());
            PC_KeyState.SetUpKeyboardState(new KeyboardState(Keys.W));
            Assert.True(PC_KeyState.W_PressedThisFrame);
            Assert.True(PCKeyData.GetThisKeyState(Keys.W, true, false));

            PC_KeyState.SetUpKeyboardState(new KeyboardState(Keys.W));
            Assert.False(PC_KeyState.W_PressedThisFrame);
            Assert.False(PCKeyData.GetThisKeyState(Keys.W, true, false));
            Assert.True(PC_KeyState.W_Held);

            PC_KeyState.SetUpKeyboardState(new KeyboardState());
            // On the frame W comes up, this four-argument query returns true and W is no longer
            // held.
            Assert.True(PCKeyData.GetThisKeyState(Keys.W, false, false, true));
            Assert.False(PC_KeyState.W_Held);
        }

        [Fact]
        public void WheelNotchGlidesBackToStillAndIsIgnoredRightOfTheGameArea()
        {
            var wheel = new MomentumMouseWheel();
            MouseStatus.SetMouseState(Mouse(500, 0));
            // Going from scroll 0 to 120 is one notch, and a 0.05 s update then moves 60.
            MouseStatus.SetMouseState(Mouse(500, 120));
            wheel.UpdateMomentumMouseWheel(0.05f);
            Assert.Equal(60f, wheel.MovementThisFrame);

            // With no new scroll, the movement falls between 1 and 59, and after five more updates
            // it reaches zero.
            MouseStatus.SetMouseState(Mouse(500, 120));
            wheel.UpdateMomentumMouseWheel(0.05f);
            Assert.InRange(wheel.MovementThisFrame, 1f, 59f);
            for (int i = 0; i < 5; i++)
                wheel.UpdateMomentumMouseWheel(0.05f);
            Assert.Equal(0f, wheel.MovementThisFrame);

            // A further notch at x 1100 gives no movement at all.
            MouseStatus.SetMouseState(Mouse(1100, 240));
            wheel.UpdateMomentumMouseWheel(0.05f);
            Assert.Equal(0f, wheel.MovementThisFrame);
        }

        static MouseState Mouse(int x, int scroll)
        {
            // Only x and the scroll value vary; y is 0 and every button is released.
            return new MouseState(x, 0, scroll, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
        }

        static TouchCollection Frame(TouchLocationState state, float x, float y)
        {
            return new TouchCollection(new[] { new TouchLocation(1, state, new Vector2(x, y)) });
        }
    }
}
