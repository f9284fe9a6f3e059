namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implements a callback that is triggered when an in-app purchase is attempted.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// The method triggered when an in-app purchase is attempted.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
