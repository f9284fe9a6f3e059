public class Player
{
    public int Coins = GameData.startCoins;
    public int Tickets = GameData.startTickets;
    public int SignDay;
    /// <summary>The last sign-in time; it starts in the past so that the first sign-in is open.</summary>
    public int Year = 2000, Month = 1, Day = 1, Hour, Minute, Second;
}
