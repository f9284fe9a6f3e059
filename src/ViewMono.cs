using System;
using UnityEngine;

/// <summary>
/// Base of the views: ui is the panel's root, and the panel's buttons raise OnSendMessage.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public GameObject ui;
    public event Action<ViewEvent, object> OnSendMessage;

    public virtual void ShowPanel()
    {
        ui.SetActive(true);
    }

    public virtual void HidePanel()
    {
        ui.SetActive(false);
    }

    /// <summary>A button's click: the event and its payload go to the presenter.</summary>
    public void SendViewEvent(ViewEvent ve, object o)
    {
        if (OnSendMessage != null)
            OnSendMessage(ve, o);
    }
}
