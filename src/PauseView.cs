using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public Text txtSound;
    public Text txtBlur;
    public GameObject setPanel;
    public Slider musicSlider;
    public Slider soundSlider;
    /// <summary>The loading overlay.</summary>
    public GameObject Load;

    /// <summary>
    /// Sets only the label; the sound state itself is kept elsewhere.
    /// </summary>
    public void UpdateSound(bool on)
    {
        txtSound.text = on ? "On" : "Off";
    }

    public void UpdateBulr(bool on)
    {
        txtBlur.text = on ? "On" : "Off";
    }

    /// <summary>
    /// Opens the settings panel with the given volumes on the sliders.
    /// </summary>
    public void ShowSet(float music, float sound)
    {
        setPanel.SetActive(true);
        musicSlider.value = music;
        soundSlider.value = sound;
    }
}
