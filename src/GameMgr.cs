using UnityEngine;

/// <summary>
/// One per scene: the game state, the race's camera, nitro and pause, and the rewarded video's
/// reward.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;
    /// <summary>What the running rewarded video pays out.</summary>
    public static AdGetType gt;

    public GameState GameState;
    public bool menuBack;
    public bool isShowSign;
    public RCC_CarControllerV3 playerCarControll;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>The race's camera button: the next of TPS, FPS and WHEEL.</summary>
    public void SetCamera()
    {
        SetManager.Instance.CameraType = (SetManager.Instance.CameraType + 1) % 3;
        PauseViewPresenter.Instance.SetCamera();
    }

    public void UseFull()
    {
        playerCarControll.boostInput = 1;
    }

    public void GamePause(bool isPlay)
    {
        Time.timeScale = isPlay ? 1 : 0;
    }

    public void OnRewardedVideo()
    {
        if (gt == AdGetType.Coins)
            PlayerManager.Instance.AddCoins(GameData.freeCoins);
        else
            PlayerManager.Instance.AddTickets(GameData.freeTickets);
        CarsViewPresenter.Instance.UpdateCoin();
        CarsViewPresenter.Instance.UpdateTickets();
    }
}
