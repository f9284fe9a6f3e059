using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;
    GameObject tip;
    int tipsShowing;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>The tip's show animation; two seconds after the last one the tip hides itself.</summary>
    public void TipViewAni(GameObject ui)
    {
        tip = ui;
        tipsShowing++;
        Invoke("HideTip", 2);
    }

    void HideTip()
    {
        if (--tipsShowing == 0)
            tip.SetActive(false);
    }
}
