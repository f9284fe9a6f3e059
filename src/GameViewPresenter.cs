/*
 * Turns in-race button events into input and game actions. Steering and brake set InputSystem
 * state, the full and camera buttons call GameMgr, and pause swaps this panel for the pause panel.
 * Opening the panel sets the PLAY state.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView> {

    /// <summary>
    /// Every payload here is a bool. For Left, Right and Brake it is passed straight to the input,
    /// so steering or braking stays on until the view sends false.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Left:
                UseLeftController((bool)o);
                break;
            case ViewEvent.Right:
                UseRightController((bool)o);
                break;
            case ViewEvent.Brake:
                SetBrakeState((bool)o);
                break;

            case ViewEvent.Pause:

                HidePanel();
                PauseViewPresenter.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("click");
                break;

            case ViewEvent.Full:
                UseFull((bool)o);
                break;

                case ViewEvent.CameraChange:
                // The camera changes only on true, but the click sound plays for either value.
                if((bool)o)
                    GameMgr.Instance.SetCamera();
                SoundManager.Instance.PlayAudio("click");
                break;
        }
    }

    void UseFull(bool flag)
    {
        if (flag)
            GameMgr.Instance.UseFull();
    }

    void UseRightController(bool flag)
    {
        InputSystem.inputSystem.right = flag;
      
    }

    void UseLeftController(bool flag)
    {
        InputSystem.inputSystem.left = flag;

    }

	public void SetBrakeState(bool flag)
    {
        InputSystem.inputSystem.Brake(flag);
    }

    public override void ShowPanel ()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PLAY;
        // timeScale is reset to 1 each time the panel opens, whatever value it had before.
        Time.timeScale = 1;
    }

}
