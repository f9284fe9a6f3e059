/*
 * Drives the in-game pause menu. ShowPanel pauses the game, sets the state to PAUSE, reapplies
 * stored controls and toggles, then disables every active AudioSource. HidePanel reverses this.
 * Execute handles view events: resume, scene change, settings, camera, controls, store links and
 * leaderboards. Every event ends with a click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    private AudioSource[] audios;

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // The payload must be a boxed bool, otherwise the cast throws: true goes to the
                // garage, false reloads the current scene.
                bool toGarage = (bool)o;

                // Restores normal time so the scaled-time Invoke in LoadScene fires and the next
                // scene does not start frozen.
                Time.timeScale = 1;
				audios = GameObject.FindObjectsOfType<AudioSource>();
				for(int i=0;i<audios.Length;i++){
					audios[i].enabled = true;
				}
				audios = null;
				// The sources are re-enabled first, then the player's engine sound is switched off
				// again before leaving.
				GameMgr.Instance.playerCarControll.engineSoundOn.enabled = false;

                LoadScene(toGarage);
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                // The view is told whether sound is on, so it gets the inverse of the mute flag.
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBulr(SetManager.Instance.Blur);
                break;
            case ViewEvent.CameraChange:
                // The value is stored, then applied at once; the payload must be a boxed int.
                SetManager.Instance.CameraType = (int)o;
                SetCamera();
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                SetController();
                break;
            case ViewEvent.Set:
                ViewComponent.ShowSet(SetManager.Instance.MusicVolume, SetManager.Instance.SoundVolume);
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
            case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.moregame.one");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.moregame.two");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
        }
        // Runs after every event, including Resume, whose HidePanel has already re-enabled the
        // audio.
        SoundManager.Instance.PlayAudio("click");
    }
    private void LoadScene(bool toGarage)
    {
        if (toGarage)
        {
            GameManager.ExitMenu();
            SceneManager.LoadScene("Garage");
        }            
        else//loadad
        {
            ViewComponent.Load.SetActive(true);
            // The reload waits one scaled second while the loading indicator and interstitial
            // show.
            Ads.ads.showAdMobInterstitialOnly();
            Invoke("Load",1f);
        }       
    }
    private void ResumeGame()
    {
        HidePanel();
        GameViewPresenter.Instance.ShowPanel();

        // ShowPanel passes false on entering the pause; resuming passes true.
        GameMgr.Instance.GamePause(true);
    }
    #region  SET
    public void SetController()
    {
        // 0 selects tilt, 1 buttons and 2 wheel, and each is passed unchanged to SwitchController;
        // any other value does nothing.
        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }
    public void SetCamera()
    {
        // 0 is TPS, 1 FPS and 2 WHEEL; any other value leaves the mode unchanged.
        switch (SetManager.Instance.CameraType)
        {
            case 0:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.TPS;
                break;
            case 1:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.FPS;
                break;
            case 2:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.WHEEL;
                break;
        }
    }
    private void SetBlurAndSound()
    {
        ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
        ViewComponent.UpdateBulr(SetManager.Instance.Blur);
    }
    private void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }
    private void SetTiltController() { SetController(0); }
    private void SetWheelController() { SetController(2); }
    private void SetButtonController() { SetController(1); }

    #endregion
    public override void ShowPanel()
    {
        GameManager.GamePause();

        base.ShowPanel();

        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        SetController();
        SetBlurAndSound();
		// Disabling the sources stops their playback; HidePanel re-enables them.
		audios = GameObject.FindObjectsOfType<AudioSource>();
		for(int i=0;i<audios.Length;i++){
			audios[i].enabled = false;
		}
    }
    public override void HidePanel()
    {
        base.HidePanel();
        SoundManager.Instance.BGMVolume = SetManager.Instance.MusicVolume;
        GameMgr.Instance.playerCarControll.engineSoundOn.enabled = true;
		audios = GameObject.FindObjectsOfType<AudioSource>();
		for(int i=0;i<audios.Length;i++){
			audios[i].enabled = true;
			// Only looping sources are restarted, from the beginning; one-shot sounds cut off by
			// the pause stay silent.
			if(audios[i].loop){
				audios[i].Play();
			}
		}
		audios = null;
    }
    /// <summary>
    /// Invoked by name from LoadScene, so renaming this breaks the delayed reload.
    /// </summary>
    public void Load(){
      SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
