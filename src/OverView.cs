using UnityEngine.UI;

public class OverView : ViewMono
{
    public Text txtTime;
    public Text txtStars;
    /// <summary>The rate prompt.</summary>
    public Image imgRate;

    public void Show(OverArgs oa)
    {
        ShowPanel();
        // The rate prompt is hidden again on every show.
        imgRate.gameObject.SetActive(false);
        txtTime.text = string.Format("{0:00}:{1:00}.{2:000}", oa.minute, oa.second, oa.millisecond);
        txtStars.text = oa.star.ToString();
    }
}
