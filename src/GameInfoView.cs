using UnityEngine.UI;

/// <summary>The race's HUD.</summary>
public class GameInfoView : ViewMono
{
    public Text txtTime;
    public Text txtLap;
    public Text txtCars;
    public Text txtLimit1;
    public Text txtLimit2;
    public Text txtLimit3;

    public void Show(float min, float sec, float mills, int lap, int cars, int laps)
    {
        // The float parts are rounded by the 00 patterns: 1, 5.6, 42 gives "01:06.042".
        txtTime.text = string.Format("{0:00}:{1:00}.{2:000}", min, sec, mills);
        txtLap.text = lap + "/" + laps;
        txtCars.text = cars.ToString();
    }

    /// <summary>Mark 1 to 3, the countdown times shown beside the clock.</summary>
    public void ShowLimitTime(float time, int mark)
    {
        Text[] marks = { txtLimit1, txtLimit2, txtLimit3 };
        // A mark outside 1 to 3 throws IndexOutOfRangeException.
        marks[mark - 1].text = time.ToString();
    }
}
