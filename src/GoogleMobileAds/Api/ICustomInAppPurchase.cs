namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user attempt to purchase an In-App Purchase (IAP) product.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the product in the attempted purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the state of the attempted purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
