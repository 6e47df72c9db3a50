// Stand-in for the Google Mobile Ads SDK's request and banner types (GoogleMobileAds.Api): only what
// src/ names. No ad network is reached.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
	}

	public class BannerView {
	}
}
