namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implements a callback that is triggered when an in-app purchase is attempted.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback triggered with a successful purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        /// <summary>
        /// Called when Google Mobile Ads SDK determines if a product is valid to be purchased.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The key used for authenticating valid purchases on Android.
        /// </summary>
        string AndroidPublicKey
        {
            get;
        }
    }
}
