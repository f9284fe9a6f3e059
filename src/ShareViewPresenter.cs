/*
 * Presenter for the share panel; it only handles store links for Game1 and Game2.
 */
using System;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
    private ShareView shareView;

    protected override void InitPanel()
    {
        base.InitPanel();
        // Cached after base.InitPanel has subscribed Execute to the view's events.
        shareView = ViewComponent;
    }

    public void ShowPanelAndMore()
    {
        ShowPanel();
        // Shows the panel, then hides its yes/no controls.
        shareView.HideYesNo();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.moregame.one");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.moregame.two");
                break;
            default:
                // Any event other than Game1 or Game2 throws, so the click sound plays only for
                // those two.
                throw new ArgumentOutOfRangeException();
        }
        SoundManager.Instance.PlayAudio("click");
    }
}
