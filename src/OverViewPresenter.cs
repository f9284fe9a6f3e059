/*
 * Handles the race result screen. Next loads the Garage scene, Restart reloads the active scene by
 * name, and the other events go to GameManager for ranking, achievements, downloads, rating and
 * sharing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView> {
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                SceneManager.LoadScene("Garage");
                break;
            case ViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;

            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game.one");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.game.two");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
        }
    }




    /// <summary>
    /// Shows the results and activates the rate image only while RateNum is below 2. RateNum 0
    /// shows the image and becomes 1, RateNum 1 shows it and becomes 2, and from then on Show
    /// leaves the image alone.
    /// </summary>
    public void Show(OverArgs oa)
    {
        ViewComponent.Show(oa);

        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }

}
