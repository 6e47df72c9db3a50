/*
 * Keeps one lazily created interstitial ad for the whole app. LoadAds replaces any existing ad
 * with a freshly requested one, and closing a shown ad destroys it and requests another, so a new
 * ad starts loading after each showing. LoadAds must run before the other public methods, which
 * dereference the ad.
 */
using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;


public class AdManager {
	private BannerView bannerView;
	private InterstitialAd interstitial;

	private static AdManager instance;
	
	private AdManager() {

	}

	public static AdManager Instance{
		get {
			if(instance == null){
				instance = new AdManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// Destroying first means only one ad object is held at a time.
	/// </summary>
	public void LoadAds() {
		if(interstitial != null){
			interstitial.Destroy();
		}
		this.RequestInterstitial();
	}

	public bool IsAdsLoaded(){
		return interstitial.IsLoaded ();
	}

	public void ShowInterstitial(){
		interstitial.Show ();
	}

	public void DestroyAds(){
		interstitial.Destroy ();
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";
		
		
		interstitial = new InterstitialAd (adUnitId);

		interstitial.AdClosed += this.HandleInterstitialClosed; 

		AdRequest request =  createAdRequest ();
		
		interstitial.LoadAd(request); 
	}

	private AdRequest createAdRequest(){
		return new AdRequest.Builder ().Build ();
	}

	/// <summary>
	/// Registered on every new ad in RequestInterstitial, so each close starts the next load.
	/// </summary>
	public void HandleInterstitialClosed(object sender, System.EventArgs args){
		interstitial.Destroy();
		this.RequestInterstitial ();

	}
}
