using System.Collections.Generic;
using System.Linq;

public class MapManager
{
    static MapManager instance;
    public static MapManager Instance { get { return instance ?? (instance = new MapManager()); } }

    /// <summary>Every map, indexed by its Id.</summary>
    public List<Map> mapList = new List<Map>();
    public List<Map> Scene0 = new List<Map>(), Scene1 = new List<Map>(), Scene2 = new List<Map>(), Scene3 = new List<Map>();
    public Map currentMap;

    MapManager()
    {
        for (int id = 0; id < GameData.maps.Length; id++)
        {
            object[] row = GameData.maps[id];
            // Row layout: group 0 to 3, scene, mode, car class, stars needed; any other group
            // throws.
            Map map = new Map { Id = id, sceneId = (int)row[1], gameMode = (GameMode)row[2], limitCar = (CarLevel)row[3], StarLocked = (int)row[4] };
            mapList.Add(map);
            Groups[(int)row[0]].Add(map);
        }
    }

    /// <summary>
    /// A new array on every call, but it holds the same four lists.
    /// </summary>
    List<Map>[] Groups { get { return new[] { Scene0, Scene1, Scene2, Scene3 }; } }

    /// <summary>
    /// A group's stars are the sum of its maps' stars.
    /// </summary>
    public int Scene0Star { get { return Scene0.Sum(m => m.StarNum); } }
    public int Scene1Star { get { return Scene1.Sum(m => m.StarNum); } }
    public int Scene2Star { get { return Scene2.Sum(m => m.StarNum); } }
    public int Scene3Star { get { return Scene3.Sum(m => m.StarNum); } }

    /// <summary>The map's place in its group.</summary>
    public int MapIndex(int id)
    {
        Map map = mapList[id];
        // Every map joins a group in the constructor, so First finds one; a map that is second in
        // its group gives 1.
        return Groups.First(g => g.Contains(map)).IndexOf(map);
    }
}
