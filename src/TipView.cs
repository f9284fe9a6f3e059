using UnityEngine.UI;

public class TipView : ViewMono
{
    public Text txtTip;

    /// <summary>
    /// Sets only the text; this does not show the panel.
    /// </summary>
    public void UpdateTipMess(string message)
    {
        txtTip.text = message;
    }
}
