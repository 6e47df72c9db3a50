using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common {
    /// <summary>
    /// Banner lifecycle: CreateBannerView comes first, then LoadAd, show or hide, and
    /// DestroyBannerView last.
    /// </summary>
    interface IGoogleMobileAdsBannerClient {
        /// <summary>
        /// IGoogleMobileAdsBannerClient defines the common interface
        /// between iOS/Android/WP8 platforms for Banner.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
