namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

internal interface ICustomNativeTemplateClient
{
    /// <summary>
    /// Get the Id associated with the ad object.
    /// </summary>
    string GetTemplateId();

    /// <summary>
    /// Get the image associated with assetName.
    /// </summary>
    byte[] GetImageByteArray(string key);

    /// <summary>
    /// Get all available asset names as a list.
    /// </summary>
    List<string> GetAvailableAssetNames();

    /// <summary>
    /// Get the text associated with key.
    /// </summary>
    string GetText(string key);

    /// <summary>
    /// Called by the app when a click is to be registered with GoogleMobileAds SDK.
    /// </summary>
    void PerformClick(string assetName);

    /// <summary>
    /// Called by the app to record impressions received with the GoogleMobileAds SDK.
    /// </summary>
    void RecordImpression();
}
}
