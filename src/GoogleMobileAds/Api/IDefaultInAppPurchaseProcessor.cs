namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        
        #if UNITY_ANDROID

        // Gets the base 64 encoded public key for verifying Android purchases.
        string AndroidPublicKey { get; }

        #endif
        // Determines if the product Id is valid for purchases.
        bool IsValidPurchase(string sku);

        // Callback method for when purchases complete(or a subscription update message happens).
        // The ProcessCompletedPurchase method should call IInAppPurchaseResult.FinishPurchase()
        // if the purchase is valid or not.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }
}
