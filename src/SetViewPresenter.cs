/// <summary>
/// Settings-screen presenter: each event writes straight to SetManager, and ShowSeting fills the
/// window from the stored values. Unlike the pause menu, camera and control changes are only
/// stored, not applied, and no click sound plays.
/// </summary>
public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    protected override void Awake()
    {
        base.Awake();
        // base.Awake already sets Instance through GetComponent; here it is reassigned to this
        // component.
        Instance = this;
    }
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
                // The background music is restarted after each mute toggle.
                SoundManager.Instance.PlayBGM();
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBulr(SetManager.Instance.Blur);
                break;
            case ViewEvent.CameraChange:
                SetManager.Instance.CameraType = (int)o;
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                break;
            case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
        }
    }
    /// <summary>
    /// Opens the window first, then syncs every toggle, dropdown and slider to SetManager, so the
    /// controls show the saved settings.
    /// </summary>
    public void ShowSeting()
    {
        ViewComponent.ShowSetWindow();
        ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
        ViewComponent.UpdateBulr(SetManager.Instance.Blur);
        ViewComponent.dropCamera.value = SetManager.Instance.CameraType;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
        ViewComponent.musicSlider.value = SetManager.Instance.MusicVolume;
        ViewComponent.soundSlider.value = SetManager.Instance.SoundVolume;
    }
}
