namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the resulting action from an attempt to purchase an IAP product on Android.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID for the product in the attempted purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase finalizes the purchase with the store.
        /// </summary>
        void FinishPurchase();
    }
}
