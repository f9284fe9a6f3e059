/*
 * Declares user gender values for Google Mobile Ads, with Unknown first.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
