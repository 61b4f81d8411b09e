// Stand-in for the game's Java plug-in (com.galbelor.plugins) and the Tapjoy SDK behind it,
// reached through the JNI stand-in. No server is asked: a TapPoints balance is kept here,
// requests are answered at once, and the ad and offer-wall calls print what would show.
// The offer wall earns nothing.
using System;

namespace com.galbelor.plugins {
	public class Invoker {
		readonly TapjoyConnectHandler handler = new TapjoyConnectHandler();

		public static Invoker getInvoker() {
			return new Invoker();
		}

		public TapjoyConnectHandler getTapjoyConnectHandler() {
			return handler;
		}
	}

	public class TapjoyConnectHandler {
		int tapPoints;
		// The answer to the last request of each kind.
		bool featuredApp, displayAd, gotPoints, spentPoints, spendFailed, awardedPoints;

		static void Say(string what) {
			Console.WriteLine("tapjoy: " + what);
		}

		public void spendTapPoints(int amount) {
			spentPoints = amount <= tapPoints;
			spendFailed = !spentPoints;
			if (spentPoints) tapPoints -= amount;
			Say("spend " + amount + " points" + (spendFailed ? ": too few" : ""));
		}

		public void awardTapPoints(int amount) {
			tapPoints += amount;
			awardedPoints = true;
			Say("award " + amount + " points");
		}

		public void getTapPoints() {
			gotPoints = true;
			Say("get points");
		}

		public int getTapPointsTotal() {
			return tapPoints;
		}

		public void getFeaturedApp() {
			featuredApp = true;
			Say("get featured app");
		}

		public void getDisplayAd() {
			displayAd = true;
			Say("get display ad");
		}

		/// <summary>
		/// Here the count is only printed and the full-screen call prints every time, while the
		/// Tapjoy SDK stops showing a featured app after the set number of displays.
		/// </summary>
		public void setFeaturedAppDisplayCount(int count) {
			Say("featured app display count " + count);
		}

		public void showFeaturedAppFullScreenAd() {
			Say("featured app shown full screen");
		}

		public void setBannerAdPosition(int x, int y) {
			Say("banner ad at (" + x + ", " + y + ")");
		}

		public void setBannerAdDesiredSize(int width) {
			Say("banner ad width " + width);
		}

		public void setBannerAdDesiredSize(int width, int height) {
			Say("banner ad size " + width + " x " + height);
		}

		public void showBannerAd() {
			Say("banner ad shown");
		}

		public void removeBannerAd() {
			Say("banner ad removed");
		}

		public void hideBannerAd() {
			Say("banner ad hidden");
		}

		public void showOffers() {
			Say("offer wall opened");
		}

		public string getTapjoyVersion() {
			return "stand-in 1.0";
		}

		public bool didReceiveFeaturedAppData() { return featuredApp; }
		public bool didReceiveDisplayAdData() { return displayAd; }
		public bool didReceiveGetTapPointsData() { return gotPoints; }
		public bool didReceiveSpendTapPointsData() { return spentPoints; }
		public bool didReceiveAwardTapPointsData() { return awardedPoints; }
		public bool didFailedFeaturedAppData() { return false; }
		public bool didFailedDisplayAdData() { return false; }
		public bool didFailedGetTapPointsData() { return false; }
		public bool didFailedSpendTapPointsData() { return spendFailed; }
		public bool didFailedAwardTapPointsData() { return false; }
	}
}

namespace com.tapjoy {
	public static class TapjoyLog {
		public static void enableLogging(bool enable) {
			Console.WriteLine("tapjoy: logging " + (enable ? "on" : "off"));
		}
	}
}
