public class MapArgs
{
    /// <summary>
    /// gameMode and limitCar hold GameMode and CarLevel values as ints; MapView casts them back.
    /// </summary>
    public int id, index, sceneId, gameMode, limitCar;
    public bool locked, isPlay;
    public int star, bestMin, bestSecond, bestMillisecond, lockedStarNum;
}

public class SelectGameLevelArgs
{
    public int amateurCurrentStar, urbanCurrentStar, clubCurrentStar, professionCurrentStar;
    public int amateurAllStar, urbanAllStar, clubAllStar, professionAllStar;
    /// <summary>The group of the selected map.</summary>
    public int mapListID;
}

public class OverArgs
{
    public int minute, second, millisecond, star;
}
