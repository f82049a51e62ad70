namespace GoogleMobileAds.Api
{
    /// <summary>
    /// No explicit values: Failure is 0 and so the default, Success 1, Cancelled 2, InvalidProduct
    /// 3. Reordering changes them.
    /// </summary>
    public enum PurchaseResolutionType
    {
        // The in app purchase has failed and the user was not charged.
        Failure,

        // The in app purchase was successful and the user was charged.
        Success,

        // The in app purchase was cancelled before the user was charged, for example the
        // credit card charge failed or was cancelled.
        Cancelled,

        // The product does not have any assets or no longer exists in the store. No user
        // was charged in this case.
        InvalidProduct,
    }
}
