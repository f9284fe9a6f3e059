using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;
    GameObject tip;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>The tip's show animation; two seconds later the tip hides itself.</summary>
    public void TipViewAni(GameObject ui)
    {
        tip = ui;
        Invoke("HideTip", 2);
    }

    void HideTip()
    {
        tip.SetActive(false);
    }
}
