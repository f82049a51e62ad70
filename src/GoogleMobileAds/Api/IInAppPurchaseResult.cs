namespace GoogleMobileAds.Api
{
    // Represents an in app purchase result (either success or failure).
    public interface IInAppPurchaseResult
    {
        // Gets the product Id.
        string ProductId { get; }

        // Method that records the result of an in-app purchase attempt must be called to
        // that purchase can be left in the queue if it failed.
        void FinishPurchase();
    }
}
