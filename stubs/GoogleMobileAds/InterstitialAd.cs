// Stand-in for the Google Mobile Ads SDK's interstitial (GoogleMobileAds.Api.InterstitialAd) and for
// the ad network's device client behind it (GoogleMobileAds.InterstitialClient): an ad loads at once,
// and a shown ad is opened and closed as a player closing it would. Each event is printed as a line.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
	public class InterstitialAd : IAdListener {
		private readonly IGoogleMobileAdsInterstitialClient client;

		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string adUnitId) {
			client = new InterstitialClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		public bool IsLoaded() {
			return client.IsLoaded();
		}

		public void Show() {
			client.ShowInterstitial();
		}

		public void Destroy() {
			client.DestroyInterstitial();
		}

		private static void Report(string adEvent) {
			Console.WriteLine("AdMob interstitial: " + adEvent);
		}

		void IAdListener.FireAdLoaded() { Report("loaded"); }
		void IAdListener.FireAdFailedToLoad(string message) { Report("failed to load, " + message); }
		void IAdListener.FireAdOpened() { Report("opened"); }
		void IAdListener.FireAdClosing() { Report("closing"); }
		void IAdListener.FireAdLeftApplication() { Report("left application"); }

		void IAdListener.FireAdClosed() {
			Report("closed");
			if (AdClosed != null) AdClosed(this, EventArgs.Empty);
		}
	}
}

namespace GoogleMobileAds {
	class InterstitialClient : IGoogleMobileAdsInterstitialClient {
		private readonly IAdListener listener;
		private string adUnitId;
		private bool loaded;

		public InterstitialClient(IAdListener listener) {
			this.listener = listener;
		}

		public void CreateInterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
			listener.FireAdLoaded();
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void ShowInterstitial() {
			Console.WriteLine("AdMob interstitial: " + adUnitId + " shown");
			loaded = false;
			listener.FireAdOpened();
			listener.FireAdClosing();
			listener.FireAdClosed();
		}

		public void DestroyInterstitial() {
			loaded = false;
		}
	}
}
