namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Banner counterpart of the native express client: the same five events and the same create,
    /// load, show, hide and destroy calls.
    /// </summary>
    internal interface IBannerClient
    {
        #region events

        event System.EventHandler<System.EventArgs> OnAdLoaded;
        /// <summary>
        /// Only the failure event carries AdFailedToLoadEventArgs, and the other four pass plain
        /// EventArgs.
        /// </summary>
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event System.EventHandler<System.EventArgs> OnAdOpening;
        event System.EventHandler<System.EventArgs> OnAdClosed;
        event System.EventHandler<System.EventArgs> OnAdLeavingApplication;

        #endregion

        #region banner

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Calls load on the banner view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();

        #endregion
    }
}
