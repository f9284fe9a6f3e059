using System.Linq;

public class PlayerManager
{
    static PlayerManager instance;
    public static PlayerManager Instance { get { return instance ?? (instance = new PlayerManager()); } }

    public Player player = new Player();

    /// <summary>The stars won on all maps.</summary>
    public int Star { get { return MapManager.Instance.mapList.Sum(m => m.StarNum); } }

    /// <summary>Spends the coins when there are enough; otherwise returns false and changes nothing.</summary>
    public bool GetCoins(int n)
    {
        if (player.Coins < n)
            return false;
        player.Coins -= n;
        return true;
    }

    public bool GetTickets(int n)
    {
        if (player.Tickets < n)
            return false;
        player.Tickets -= n;
        return true;
    }

    public void AddCoins(int n) { player.Coins += n; }

    public void AddTickets(int n) { player.Tickets += n; }
}
