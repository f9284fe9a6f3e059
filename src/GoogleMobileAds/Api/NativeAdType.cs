namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        //Controls the set of Google native ad formats an AdLoader is allowed to request.
        CustomTemplate,
    };
}
