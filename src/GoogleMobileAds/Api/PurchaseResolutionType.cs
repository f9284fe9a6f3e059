/*
 * Outcomes passed to ICustomInAppPurchase.RecordResolution for a purchase attempt.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    };
}
