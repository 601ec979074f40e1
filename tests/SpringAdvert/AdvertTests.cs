/*
 * Checks AdvertManager's rewarded-video flow with IronSourceManager set by SetAdsAvailableForTest,
 * which each test calls before Initialize so the manager starts from that setting. Results are
 * read through GetAdvertResult(true) right after PlayVideoAd, with no frames in between.
 */
using Android.App;
using IronSourceMediation;
using SpringAdvert;
using Xunit;

namespace Tests
{
    public class AdvertTests
    {
        [Fact]
        public void RewardedAdvertWithNoAdAvailableEndsWithNone()
        {
            // With the first argument false there is no video, so ThereAreVideoAdsToShow is
            // expected to be false and the result None.
            IronSourceManager.SetAdsAvailableForTest(false, false);
            AdvertManager.Initialize(new Activity(), "key");

            Assert.False(AdvertManager.ThereAreVideoAdsToShow());
            AdvertManager.PlayVideoAd();
            Assert.Equal(AdvertResult.None, AdvertManager.GetAdvertResult(true));
        }

        [Fact]
        public void RewardedAdvertSetByTestCompletesSuccessfully()
        {
            IronSourceManager.SetAdsAvailableForTest(true, false);
            AdvertManager.Initialize(new Activity(), "key");

            Assert.True(AdvertManager.ThereAreVideoAdsToShow());
            AdvertManager.PlayVideoAd();
            Assert.Equal(AdvertResult.CompletedSuccessfully, AdvertManager.GetAdvertResult(true));
        }

        [Fact]
        public void AConsumedRewardIsNotReportedAgainForAnAdThatNeverPlayed()
        {
            IronSourceManager.SetAdsAvailableForTest(true, false);
            AdvertManager.Initialize(new Activity(), "key");

            // The test expects reading the first success to use it up, so a second PlayVideoAd
            // reports something other than CompletedSuccessfully.
            AdvertManager.PlayVideoAd();
            Assert.Equal(AdvertResult.CompletedSuccessfully, AdvertManager.GetAdvertResult(true));
            AdvertManager.PlayVideoAd();
            Assert.NotEqual(AdvertResult.CompletedSuccessfully, AdvertManager.GetAdvertResult(true));
        }
    }
}
