namespace GoogleMobileAds.Api
{
    // Represents a kind of a native ad that can be loaded
    public enum NativeAdType
    {
        // An ad based on the Custom Native Template format.
        CustomTemplate,
    }
}
