/*
 * Forwards race HUD values to the view: timing and counts, plus a time limit.
 */
using UnityEngine;

public class GameInfoViewPresenter : ViewPresenterMono<GameInfoViewPresenter, GameInfoView> {




    public void Show(float min, float sec, float mills, int lap, int cars, int laps)
    {
        ViewComponent.Show(min,sec,mills,lap,cars,laps);
    }


    public void ShowLimitTime(float time)
    {

            // Three markers are set; for example, a limit of 90 gives 70 with 3, 80 with 2 and 90
            // with 1.
            ViewComponent.ShowLimitTime(time - 20, 3);

            ViewComponent.ShowLimitTime(time - 10, 2);

            ViewComponent.ShowLimitTime(time, 1);

    }

}
