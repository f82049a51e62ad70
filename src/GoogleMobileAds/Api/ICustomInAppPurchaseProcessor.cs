namespace GoogleMobileAds.Api
{
    // Interface that listens for in app purchase actions.
    public interface ICustomInAppPurchaseProcessor
    {
        // Processes an in-app purchase. This method is called on a custom in-app purchase
        // when a CustomInAppPurchaseActivity has been triggered by a user AFTER CreativeAd
        // determines that the requested product Id is configured. Apps should check that the
        // product Id is valid before creating ads associated with it.
        // This method can be called off of the UI thread.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
