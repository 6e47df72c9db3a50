using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

	/// <summary>
	/// Interstitial lifecycle: create, load, check IsLoaded before ShowInterstitial, then destroy.
	/// </summary>
	interface IGoogleMobileAdsInterstitialClient {
		/// <summary>
		/// IGoogleMobileAdsInterstitialClient defines the common interface
		/// between iOS/Android/WP8 platforms for InterstitialAd.
		/// </summary>
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
