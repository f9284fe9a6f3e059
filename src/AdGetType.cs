/// <summary>
/// The two reward kinds an ad can grant: coins or tickets.
/// </summary>
public enum AdGetType
{
    Coins,
    Tickets,
}
