/*
 * Checks TapjoyManager through GetInstance. The tests cover point totals after award, spend and
 * get requests, ads that show only once their response is polled, and requests that return false
 * without network or off Android. Each test gets a fresh manager from the base class, so the first
 * award of 100 yields a total of 100.
 */
using UnityEngine;
using Xunit;

public class TapjoyTests : Play {
	[Fact]
	public void PointsFollowAwardSpendAndGet() {
		TapjoyManager tapjoy = TapjoyManager.GetInstance();
		Assert.True(tapjoy.RequestAwardTapPoints(100));
		Assert.True(tapjoy.DidResponseReceived(TapjoyManager.kRequestAwardPoints));
		Assert.Equal(100, tapjoy.GetTotalTapPoints());
		tapjoy.RequestSpendTapPoints(30);
		// The spend response is polled but not asserted, and the total read next expects 100 - 30
		// = 70.
		tapjoy.DidResponseReceived(TapjoyManager.kRequestSpendPoints);
		Assert.Equal(70, tapjoy.GetTotalTapPoints());
		tapjoy.RequestGetTapPoints();
		Assert.True(tapjoy.DidResponseReceived(TapjoyManager.kRequestGetPoints));
		Assert.Equal(70, tapjoy.GetTotalTapPoints());
		// Spending 1000 while holding 70 is expected to be reported failed with no response, and
		// the total stays 70.
		tapjoy.RequestSpendTapPoints(1000);
		Assert.True(tapjoy.DidRequestFailed(TapjoyManager.kRequestSpendPoints));
		Assert.False(tapjoy.DidResponseReceived(TapjoyManager.kRequestSpendPoints));
		Assert.Equal(70, tapjoy.GetTotalTapPoints());
	}

	[Fact]
	public void AdsShowOnlyOnceTheirResponseIsPolled() {
		TapjoyManager tapjoy = TapjoyManager.GetInstance();
		tapjoy.RequestGetFeaturedApp();
		tapjoy.RequestDisplayAd();
		// Both ads were requested, but neither may show until its response is polled.
		Assert.False(tapjoy.ShowFeaturedAppFullScreen());
		Assert.False(tapjoy.ShowBannerAd(0, 0, 320));
		Assert.True(tapjoy.DidResponseReceived(TapjoyManager.kRequestFeaturedApp));
		Assert.True(tapjoy.DidResponseReceived(TapjoyManager.kRequestDisplayAd));
		Assert.True(tapjoy.ShowFeaturedAppFullScreen());
		Assert.True(tapjoy.ShowBannerAd(0, 0, 320));
		Assert.True(tapjoy.ShowBannerAd(0, 0, 320, 50));
		tapjoy.SetFeaturedAppDisplayCount(1);
		tapjoy.HideBannerAd();
		tapjoy.RemoveBannerAd();
		// Printed returns everything the ad calls wrote since the test began, so each expected
		// phrase is checked against that one text.
		string printed = Printed();
		foreach (string asked in new[] { "featured app shown", "banner ad width 320", "banner ad size 320 x 50", "display count 1", "banner ad hidden", "banner ad removed" })
			Assert.Contains(asked, printed);
	}

	[Fact]
	public void OffersVersionLoggingAndNoNetworkOrNoAndroid() {
		TapjoyManager tapjoy = TapjoyManager.GetInstance();
		Assert.True(tapjoy.ShowOffers());
		Assert.Equal("stand-in 1.0", tapjoy.GetTapjoyVersion());
		tapjoy.EnableLogging(true);
		Assert.Contains("logging on", Printed());
		// With no network, every request and ShowOffers on the existing manager is expected to
		// return false.
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(tapjoy.RequestAwardTapPoints(1) || tapjoy.RequestSpendTapPoints(1) || tapjoy.RequestGetTapPoints() || tapjoy.RequestDisplayAd() || tapjoy.RequestGetFeaturedApp() || tapjoy.ShowOffers());
		Application.platform = RuntimePlatform.LinuxPlayer;
		// ForgetTapjoy drops the manager, so the next GetInstance builds one while the platform is
		// Linux.
		ForgetTapjoy();
		tapjoy = TapjoyManager.GetInstance();
		// Network is restored, so the failures below come from the platform alone.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.False(tapjoy.RequestAwardTapPoints(1) || tapjoy.ShowOffers() || tapjoy.ShowBannerAd(0, 0, 1) || tapjoy.DidResponseReceived(TapjoyManager.kRequestAwardPoints));
		Assert.Equal(0, tapjoy.GetTotalTapPoints());
		Assert.Equal("", tapjoy.GetTapjoyVersion());
		// Off Android, a get-points request counts as failed even though none was made.
		Assert.True(tapjoy.DidRequestFailed(TapjoyManager.kRequestGetPoints));
	}
}
