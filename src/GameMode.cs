/// <summary>
/// The five race modes a session can be played in.
/// </summary>
public enum GameMode
{
    Classics,
    WeedOut,
    LimitTime,
    OneVsOne,
    SprintTime
}
