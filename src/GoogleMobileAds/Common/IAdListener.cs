namespace GoogleMobileAds.Common {
    /// <summary>
    /// Each method fires one ad lifecycle event; FireAdFailedToLoad carries the failure message.
    /// </summary>
    interface IAdListener {
        /// <summary>
        /// IAdListener defines the common interface that each AdListener needs to implement
        /// where AdListener corresponds to IOS/Android/PC platform specific ad events.
        /// </summary> 
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();

        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
