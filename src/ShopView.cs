using UnityEngine.UI;

/// <summary>
/// Holds only the player's figures; trades go through its presenter.
/// </summary>
public class ShopView : ViewMono
{
    public Text txtPlayerCoins;
    public Text txtPlayerTickets;
    public Text txtPlayerStars;
}
