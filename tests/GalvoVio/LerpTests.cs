/*
 * Tests the lerp helpers: a staggered array of float lerpers, holding one lerper back when the
 * array lerps off, a rising-and-falling sine lerper with a delay, and a pop that overshoots.
 */
using GalvoVio;
using GalvoVio.Lerp;
using Xunit;

namespace Tests
{
    public class LerpTests
    {
        [Fact]
        public void ArrayLerpersStartInTurnAndAllReachTheirTarget()
        {
            // Three lerpers from 1 to 0, each starting 0.5 s after the one before.
            var array = new LerpHandler_FloatArray(3, 0.5f, 1f, 0f);
            array.UpdateArrayLerpers(0.1f);
            array.UpdateArrayLerpers(0.1f);
            // After 0.2 s the first lerper has left 1, while the third, due to start at 1.0 s, is
            // untouched.
            Assert.True(array.arrayoflerpers[0].Value < 1f);
            Assert.Equal(1f, array.arrayoflerpers[2].Value);
            Assert.False(array.IsComplete());

            // A hundred updates of 0.05 s add 5 s, well past every lerper's start and end.
            for (int i = 0; i < 100; i++)
                array.UpdateArrayLerpers(0.05f);
            Assert.True(array.IsComplete());
            Assert.Equal(0f, array.arrayoflerpers[2].Value);
        }

        [Fact]
        public void LerpOffHoldsTheChosenLerperBackForItsOwnDelay()
        {
            var array = new LerpHandler_FloatArray(3, 0f, 1f, 0f);
            array.ForceComplete();
            array.LerpOff(0.1f, HoldThisButton: 0, HoldThisForThisLong: 1f);
            array.UpdateArrayLerpers(0.2f);
            array.UpdateArrayLerpers(0.2f);
            // After ForceComplete every value sits at 0; 0.4 s into LerpOff the held lerper 0 is
            // still there, while lerper 1 has already risen.
            Assert.Equal(0f, array.arrayoflerpers[0].Value);
            Assert.True(array.arrayoflerpers[1].Value > 0f);
        }

        [Fact]
        public void SinLerperRisingAndFallingPeaksMidwayAndEndsBackAtStart()
        {
            var lerper = new SinLerper();
            lerper.SetLerp(SinCurveType.RisingAndFalling, 1f, 0f, 1f, true);
            lerper.SetDelay(0.5f);
            lerper.UpdateSinLerper(0.5f);
            // The first 0.5 s only uses up the delay; 0.5 s more reaches the peak of 1, and a
            // final 0.6 s runs past the end back to 0.
            Assert.Equal(0f, lerper.CurrentValue);
            lerper.UpdateSinLerper(0.5f);
            Assert.Equal(1f, lerper.CurrentValue, 3);
            lerper.UpdateSinLerper(0.6f);
            Assert.True(lerper.IsComplete);
            Assert.Equal(0f, lerper.CurrentValue, 3);
        }

        [Fact]
        public void PopOvershootsThenSettlesOnItsEnd()
        {
            var pop = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            pop.OnUpdate(0.4f);
            // At 0.4 s the value is above 1.4, past the end value of 1, and 0.3 s later it has
            // settled exactly on 1.
            Assert.True(pop.CurrentValue > 1.4f);
            pop.OnUpdate(0.3f);
            Assert.True(pop.HasCompleted);
            Assert.Equal(1f, pop.CurrentValue);
        }
    }
}
