/// <summary>
/// Replays the tip: hides it, restarts its animation, sets the text, then shows it again.
/// </summary>
public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView>
{
    public void UpdateTipMessage(string message)
    {
        HidePanel();
        UIAnimation.Instance.TipViewAni(ViewComponent.ui);
        ViewComponent.UpdateTipMess(message);
        ShowPanel();
    }
}
