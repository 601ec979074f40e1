/*
 * Tests the static rendering math and per-object timing: world-to-screen mapping and its inverse,
 * screen-ratio multipliers for a wide resolution, alpha fading after a colour delay, and an
 * animation that plays once.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.GalvoVioTests
{
    public class RenderingTests
    {
        [Fact]
        public void CameraPointShowsAtScreenCentreAndScreenToWorldGoesBack()
        {
            Galvovio.WorldOriginandScale = new Vector3(100, 50, 2);
            // World (100,50), the origin set just above, lands at (512,384), the centre of a 1024
            // x 768 screen.
            Assert.Equal(new Vector2(512, 384), RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(100, 50)));
            Vector2 world = new Vector2(130, 20);
            Assert.Equal(world, RenderMath.TranslateScreenSpaceToWorldSpace(RenderMath.TranslateWorldSpaceToScreenSpace(world)));
        }

        [Fact]
        public void WideScreenStretchesHeightsUpAndShrinksLayoutHeight()
        {
            GalvoVio.Game1.ScreenResolution = new Vector2(1920, 1080);
            RenderMath.SetUpScreenRatio();
            Assert.Equal(4f / 3f, Galvovio.ScreenRatioUpwardsMultiplier.Y, 4);
            Assert.Equal(0.75f, Galvovio.ScreenRationReductionMultiplier.Y, 4);
            // 2 layout pixels become 3.75 screen pixels; the best match is 4 whole screen pixels.
            Assert.Equal(4f / 1.875f, RenderMath.GetPixelSizeBestMatch(2), 4);
            // Resolution and ratios are static, so they are set back to 1024 x 768 for the other
            // tests.
            GalvoVio.Game1.ScreenResolution = new Vector2(1024, 768);
            RenderMath.SetUpScreenRatio();
        }

        [Fact]
        public void AlphaFadesAfterTheColourDelay()
        {
            GameObject thing = new GameObject();
            thing.SetAlpha(false, 1f, 0f, 1f);
            thing.SetColourDelay(0.5f);
            thing.UpdateColours(0.5f);
            // The alpha holds at 0 through the 0.5 s delay and reads 0.25 a quarter second later.
            Assert.Equal(0f, thing.fAlpha);
            thing.UpdateColours(0.25f);
            Assert.Equal(0.25f, thing.fAlpha, 4);
        }

        [Fact]
        public void PlayOnceAnimationStopsOnItsLastFrame()
        {
            AnimatedGameObject door = new AnimatedGameObject();
            door.DrawRect = new Rectangle(10, 0, 20, 20);
            door.SetUpSimpleAnimation(3, 0.1f, 1);
            door.PlayOnlyOnce = true;
            // 0.15 s is short of the 0.3 s that three 0.1 s frames take, so the call returns
            // false; 0.2 s more passes the end, and the animation stays on frame 2.
            Assert.False(door.UpdateAnimation(0.15f));
            Assert.True(door.UpdateAnimation(0.2f));
            Assert.True(door.AnimationFinished);
            Assert.Equal(2, door.Frame);
            // Frames sit 21 pixels apart, the 20-pixel width plus one, so frame 2 starts at 10 +
            // 42.
            Assert.Equal(10 + 2 * 21, door.DrawRect.X);
        }
    }
}
