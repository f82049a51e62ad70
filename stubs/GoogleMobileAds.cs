// Stand-in for the Google Mobile Ads plugin's API types that the fragments in src/GoogleMobileAds
// name: declarations only, since nothing in the game calls them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public enum AdPosition
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
