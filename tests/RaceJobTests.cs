/*
 * Runs in race scene 1 and checks the in-race controls, pause menu, HUD formatting and results
 * screen through their views. Input, camera and sound changes are read back from InputSystem,
 * RCC_Camera, SoundManager and the player car controller, while time scale and game state show
 * whether the race is paused. Scene changes from pause and results are checked by the active
 * scene's name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceJobTests : SceneTest
{
    /// <summary>
    /// Scene 1 is loaded instead of the Garage, so each test starts mid-race with the game view
    /// shown.
    /// </summary>
    public RaceJobTests() : base("1") { }

    [Fact]
    public void ControlsSetTheInputNitroCameraAndPause()
    {
        // Left, Right and Brake carry a pressed flag, and each sets its own InputSystem field.
        Click<GameView>(ViewEvent.Left, true);
        Click<GameView>(ViewEvent.Right, false);
        Click<GameView>(ViewEvent.Brake, true);
        Assert.True(InputSystem.inputSystem.left && !InputSystem.inputSystem.right && InputSystem.inputSystem.brake);
        // Full with true turns nitro on as a boost input of 1.
        Click<GameView>(ViewEvent.Full, true);
        Assert.Equal(1, GameMgr.Instance.playerCarControll.boostInput);
        // In the race view CameraChange switches by its flag: false gives TPS, true FPS.
        Click<GameView>(ViewEvent.CameraChange, false);
        Assert.Equal(RCC_Camera.CameraMode.TPS, RCC_Camera.Instance.cameraMode);
        Click<GameView>(ViewEvent.CameraChange, true);
        Assert.Equal(RCC_Camera.CameraMode.FPS, RCC_Camera.Instance.cameraMode);

        Click<GameView>(ViewEvent.Pause);
        Assert.True(Shown<PauseView>() && !Shown<GameView>());
    }

    [Fact]
    public void PauseStopsTimeAndSoundAndResumeRestoresBoth()
    {
        // Pause freezes time with a time scale of 0 and disables every AudioSource, and Resume
        // must undo both.
        Click<GameView>(ViewEvent.Pause);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        Assert.All(Object.FindObjectsOfType<AudioSource>(), a => Assert.False(a.enabled));
        // In the pause view CameraChange takes a mode index, 2 giving WHEEL, and ControlChange 2
        // becomes InputSystem's controller.
        Click<PauseView>(ViewEvent.CameraChange, 2);
        Click<PauseView>(ViewEvent.ControlChange, 2);
        Click<PauseView>(ViewEvent.Sound);
        Click<PauseView>(ViewEvent.MusicVolueChange, 0.5f);
        Click<PauseView>(ViewEvent.Set);
        Assert.Equal(RCC_Camera.CameraMode.WHEEL, RCC_Camera.Instance.cameraMode);
        Assert.Equal(2, InputSystem.inputSystem.controller);
        Assert.Equal("Off", View<PauseView>().txtSound.text);
        Assert.True(View<PauseView>().setPanel.activeSelf);
        Assert.Equal(0.5f, View<PauseView>().musicSlider.value);

        // Resume brings back time scale 1, the PLAY state, the audio sources and the game view,
        // and the music volume chosen while paused stays as SoundManager's BGMVolume.
        Click<PauseView>(ViewEvent.Resume);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(GameState.PLAY, GameMgr.Instance.GameState);
        Assert.All(Object.FindObjectsOfType<AudioSource>(), a => Assert.True(a.enabled));
        Assert.Equal(0.5f, SoundManager.Instance.BGMVolume);
        Assert.True(Shown<GameView>() && !Shown<PauseView>());
    }

    [Fact]
    public void PauseLoadSceneGoesToTheGarageOrRestartsAfterAnAd()
    {
        GameView race = View<GameView>();
        Click<GameView>(ViewEvent.Pause);
        // LoadScene with false restarts: it prints that an interstitial is shown, shows the
        // loading panel and within one second reloads scene 1 with a new game view.
        Assert.Contains("interstitial", Printed(() => Click<PauseView>(ViewEvent.LoadScene, false)));
        Assert.True(View<PauseView>().Load.activeSelf);
        Engine.Advance(1);
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Assert.NotSame(race, View<GameView>());

        Click<GameView>(ViewEvent.Pause);
        // With true it goes straight to the Garage, and time scale is back at 1 though pause had
        // set it to 0.
        Click<PauseView>(ViewEvent.LoadScene, true);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HudShowsTimeLapsCarsAndTheThreeLimitMarks()
    {
        // 1, 5 and 300 format as 01:05.300, 2 and 3 as lap 2/3, and 6 as the car count.
        GameInfoViewPresenter.Instance.Show(1, 5, 300, 2, 6, 3);
        // For a limit of 60 the three marks read 60, 50 and 40.
        GameInfoViewPresenter.Instance.ShowLimitTime(60);
        GameInfoView hud = View<GameInfoView>();
        Assert.Equal(new[] { "01:05.300", "2/3", "6" }, new[] { hud.txtTime.text, hud.txtLap.text, hud.txtCars.text });
        Assert.Equal(new[] { "60", "50", "40" }, new[] { hud.txtLimit1.text, hud.txtLimit2.text, hud.txtLimit3.text });
    }

    [Fact]
    public void ResultsShowTheRaceAndGoOnOrRestart()
    {
        // The first result shown also shows the rate prompt.
        OverViewPresenter.Instance.Show(new OverArgs { minute = 1, second = 23, millisecond = 456, star = 3 });
        Assert.True(Shown<OverView>());
        Assert.Equal("01:23.456", View<OverView>().txtTime.text);
        Assert.Equal("3", View<OverView>().txtStars.text);
        Assert.True(View<OverView>().imgRate.gameObject.activeSelf);

        // Restart reloads scene 1 and hides the results; Next leaves for the Garage.
        Click<OverView>(ViewEvent.Restart);
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Assert.False(Shown<OverView>());
        Click<OverView>(ViewEvent.Next);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }
}
