/// <summary>
/// The game's tables. Car rows are indexed by car id; upgrade rows hold the cost of levels 0 to 3,
/// in the car's own currency.
/// </summary>
public static class GameData
{
    public const int startCoins = 5000;
    public const int startTickets = 5;
    public const int freeCoins = 1000;
    public const int freeTickets = 1;
    public static readonly int[] bonusPrizes = { 200, 500, 1000, 2000 };

    // price, true for coins and false for tickets, class, locked
    public static readonly object[][] cars =
    {
        new object[] { 0, true, CarLevel.C, false },
        new object[] { 20000, true, CarLevel.B, true },
        new object[] { 30, false, CarLevel.A, true },
        new object[] { 100000, true, CarLevel.S, true },
    };

    public static readonly int[][] upMaxSpeed = { new[] { 500, 1000, 2000, 4000 }, new[] { 1000, 2000, 4000, 8000 }, new[] { 2, 4, 6, 8 }, new[] { 2000, 4000, 8000, 16000 } };
    public static readonly int[][] upBrake = { new[] { 400, 800, 1600, 3200 }, new[] { 800, 1600, 3200, 6400 }, new[] { 1, 2, 4, 6 }, new[] { 1600, 3200, 6400, 12800 } };
    public static readonly int[][] upFuel = { new[] { 300, 600, 1200, 2400 }, new[] { 600, 1200, 2400, 4800 }, new[] { 1, 2, 3, 5 }, new[] { 1200, 2400, 4800, 9600 } };
    public static readonly int[][] upAcc = { new[] { 500, 1000, 2000, 4000 }, new[] { 1000, 2000, 4000, 8000 }, new[] { 2, 4, 6, 8 }, new[] { 2000, 4000, 8000, 16000 } };

    // group, scene id, mode, car class allowed, stars needed to unlock
    public static readonly object[][] maps =
    {
        new object[] { 0, 1, GameMode.Classics, CarLevel.AnyCar, 0 },
        new object[] { 0, 2, GameMode.LimitTime, CarLevel.AnyCar, 0 },
        new object[] { 1, 3, GameMode.WeedOut, CarLevel.B, 3 },
        new object[] { 1, 4, GameMode.OneVsOne, CarLevel.AnyCar, 6 },
        new object[] { 2, 5, GameMode.SprintTime, CarLevel.A, 9 },
        new object[] { 2, 6, GameMode.Classics, CarLevel.AnyCar, 12 },
        new object[] { 3, 7, GameMode.LimitTime, CarLevel.S, 15 },
        new object[] { 3, 8, GameMode.WeedOut, CarLevel.AnyCar, 18 },
    };
}
