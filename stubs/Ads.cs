// Stand-in for the ad service: prints the ad it would show; a rewarded video counts as watched.
using System;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly() { Console.WriteLine("Ad: interstitial"); }

    public void showRewardedVideo(Action onWatched)
    {
        Console.WriteLine("Ad: rewarded video");
        onWatched();
    }
}
