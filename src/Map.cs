public class Map
{
    public int Id;
    public int sceneId;
    public GameMode gameMode;
    public CarLevel limitCar;
    public int StarNum;
    public int BestMinute, BestSecond, BestMillisecond;
    /// <summary>The stars needed to play the map.</summary>
    public int StarLocked;

    public bool Locked { get { return PlayerManager.Instance.Star < StarLocked; } }
}
