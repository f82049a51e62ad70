namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // This interface defines the ad load request behavior of a native ad.
    internal interface IAdLoaderClient
    {
        // The event that is fired when a native ad initiated by a call to LoadAd fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // The event that is fired when a native ad of custom template type is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Initiates a request to load a native ad.
        void LoadAd(AdRequest request);
    }
}
