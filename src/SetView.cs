using UnityEngine.UI;

public class SetView : ViewMono
{
    public Text txtSound;
    public Text txtBlur;
    public Dropdown dropCamera;
    public Dropdown dropControl;
    public Slider musicSlider;
    public Slider soundSlider;

    /// <summary>
    /// Shows the panel; the presenter fills in the values.
    /// </summary>
    public void ShowSetWindow()
    {
        ShowPanel();
    }

    public void UpdateSound(bool on)
    {
        txtSound.text = on ? "On" : "Off";
    }

    public void UpdateBulr(bool on)
    {
        txtBlur.text = on ? "On" : "Off";
    }
}
