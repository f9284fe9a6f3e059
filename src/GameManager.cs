using UnityEngine;

/// <summary>
/// The bridge to the phone's platform: store pages, sharing, leaderboards, achievements and ads.
/// </summary>
public static class GameManager
{
    /// <summary>
    /// The game's own store id, used for rating and sharing.
    /// </summary>
    const string gameId = "com.example.racing";

    public static void OpenDownload(string id)
    {
        Application.OpenURL("market://details?id=" + id);
    }

    public static void RateGame()
    {
        OpenDownload(gameId);
    }

    public static void ShareOther()
    {
        Debug.Log("Share market://details?id=" + gameId);
    }

    public static void ShowLeaderboardsRequested(int score, int board)
    {
        // The score is reported before the board opens; the result is ignored.
        Social.ReportScore(score, "leaderboard" + board, ok => { });
        Social.ShowLeaderboardUI();
    }

    public static void ShowAchievementsRequested(int star)
    {
        Social.ReportScore(star, "stars", ok => { });
        Social.ShowAchievementsUI();
    }

    public static void GetFreeCoint()
    {
        // The reward is given only by GameMgr's callback, once the video ends.
        Ads.ads.showRewardedVideo(GameMgr.Instance.OnRewardedVideo);
    }

    /// <summary>
    /// These hooks only show an interstitial ad.
    /// </summary>
    public static void GameStart() { Ads.ads.showAdMobInterstitialOnly(); }

    public static void ExitGame() { Ads.ads.showAdMobInterstitialOnly(); }

    public static void LoadGame() { Ads.ads.showAdMobInterstitialOnly(); }

    public static void ExitMenu() { Ads.ads.showAdMobInterstitialOnly(); }

    public static void GamePause() { Ads.ads.showAdMobInterstitialOnly(); }
}
