namespace GoogleMobileAds.Api
{
    // Represents an in-app billing purchase.
    public interface ICustomInAppPurchase
    {
        // Gets the product's Id.
        string ProductId { get; }

        // Records the resolution of an in-app purchase.
        // This method must be called once for each ICustomInAppPurchase provided to an
        // ICustomInAppPurchaseProcessor.
        // Also, the ICustomInAppPurchaseProcessor for a product must call this method before
        // the app is upgraded or updated.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
