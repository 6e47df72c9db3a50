// Stand-in for the Chartboost ad SDK (ChartboostSDK): no ad network is reached; it prints what it is
// asked to do.
using System;

namespace ChartboostSDK {
	public static class Chartboost {
		public static void cacheInterstitial(CBLocation location) {
			Console.WriteLine("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location) {
			Console.WriteLine("Chartboost: interstitial shown at " + location);
		}
	}

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString() {
			return "Default";
		}
	}
}
