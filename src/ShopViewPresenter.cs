/// <summary>
/// Runs the shop. Opening it hides the map and car panels and refreshes the coin, ticket and star
/// labels; closing it brings the car panel back. Every event plays a click first. Purchases use
/// only two shop slots, each trading tickets for coins at 500 coins per ticket.
/// </summary>
public class ShopViewPresenter : ViewPresenterMono<ShopViewPresenter, ShopView>
{
    public override void ShowPanel()
    {
        base.ShowPanel();
        MapViewPresenter.Instance.HidePanel();
        CarsViewPresenter.Instance.HidePanel();
        UpdateCoinsTickets();
        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();
    }
    public override void HidePanel()
    {
        base.HidePanel();
        CarsViewPresenter.Instance.ShowPanel();
    }
    protected override void Execute(ViewEvent ve, object o)
    {
        SoundManager.Instance.PlayAudio("click");
        switch (ve)
        {
            case ViewEvent.Shop:
                // The payload must be a boxed int slot index.
                Shop((int)o);
                break;
            case ViewEvent.Back:
                HidePanel();
                break;
        }
    }
    public void UpdateCoinsTickets()
    {
        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
    }
    private void Shop(int i)
    {
        // Slot 0 trades 5 tickets for 2500 coins and slot 4 trades 50 for 25000; all other slots
        // do nothing.
        switch (i)
        {
            case 0:
                TradeTicketsForCoins(5,2500);
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                TradeTicketsForCoins(50, 25000);
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
            case 9:
                break;
        }
    }
    private void TradeTicketsForCoins(int tickets,int coins)
    {
        // Coins are added only when GetTickets returns true; otherwise only a warning tip is
        // shown.
        if (PlayerManager.Instance.GetTickets(tickets))
        {
            PlayerManager.Instance.AddCoins(coins);
            UpdateCoinsTickets();
            // For slot 0 this shows "Get Coins 2500".
            TipViewPresenter.Instance.UpdateTipMessage("Get Coins " + coins);
        }
        else
        {
            TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Tickets");
        }
    }
}
