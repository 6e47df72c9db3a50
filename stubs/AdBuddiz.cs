// Stand-in for the AdBuddiz ad SDK (AdBuddizBinding, AdBuddizManager): no ad network is reached. It
// prints what it is asked to do, shows a cached ad once and, with none cached, raises didFailToShowAd.
using System;

public static class AdBuddizBinding {
	public enum ABLogLevel {
		Info
	}

	private static bool adCached;

	public static void SetLogLevel(ABLogLevel level) {
		Console.WriteLine("AdBuddiz: log level " + level);
	}

	public static void SetAndroidPublisherKey(string key) {
		Console.WriteLine("AdBuddiz: Android publisher key " + key);
	}

	public static void SetIOSPublisherKey(string key) {
		Console.WriteLine("AdBuddiz: iOS publisher key " + key);
	}

	public static void CacheAds() {
		adCached = true;
		Console.WriteLine("AdBuddiz: ad cached");
	}

	public static void ShowAd() {
		if (adCached) {
			adCached = false;
			Console.WriteLine("AdBuddiz: ad shown");
		} else {
			AdBuddizManager.FailToShowAd("no ad cached");
		}
	}
}

public static class AdBuddizManager {
	public static event Action<string> didFailToShowAd;

	internal static void FailToShowAd(string error) {
		Console.WriteLine("AdBuddiz: failed to show ad, " + error);
		if (didFailToShowAd != null) didFailToShowAd(error);
	}
}
