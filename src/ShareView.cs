using UnityEngine;

/// <summary>The exit prompt and more-games panel; its yes and no buttons are its own.</summary>
public class ShareView : ViewMono
{
    public GameObject yesNo;

    public override void ShowPanel()
    {
        base.ShowPanel();
        yesNo.SetActive(true);
    }

    public void HideYesNo()
    {
        yesNo.SetActive(false);
    }

    public void OnBtnYes()
    {
        Application.Quit();
    }

    public void OnBtnNo()
    {
        HidePanel();
    }
}
