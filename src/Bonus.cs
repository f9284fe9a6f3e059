using UnityEngine;

/// <summary>The garage's bonus game: a short spin that wins a coin prize.</summary>
public class Bonus : MonoBehaviour
{
    static readonly System.Random random = new System.Random();

    /// <summary>False while a spin runs.</summary>
    public bool IsOK = true;

    public void StartBonusGame()
    {
        IsOK = false;
        Invoke("EndBonusGame", 3);
    }

    void EndBonusGame()
    {
        PlayerManager.Instance.AddCoins(GameData.bonusPrizes[random.Next(GameData.bonusPrizes.Length)]);
        CarsViewPresenter.Instance.UpdateCoin();
        IsOK = true;
    }
}
