/*
 * Runs the track selection screen between the garage and a race. ShowSelectGameLevel shows star
 * totals for four map categories. Choosing a category calls ShowSelectGameMaps, which lists its
 * maps, picks a current map and passes on to ShowSelectMap to show that map's details and whether
 * it can be played. MapManager.Instance.currentMap is the shared selection these methods read or
 * set, and Load opens the scene it names. Showing this panel always hides the garage panel.
 */
using UnityEngine;
using PreviewLabs;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter,MapView>
{

    public override void ShowPanel()
    {
        //CarsView presenter隐藏
        CarsViewPresenter.Instance.HidePanel();

        base.ShowPanel();
        UpdateCoinsTicketsStars();

    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.SelectedLevel:

                // o is the category index, 0 to 3.
                ShowSelectGameMaps((int)o);
                SoundManager.Instance.PlayAudio("TapList");
                break;

            case ViewEvent.SelectedMap:

                // o is a map id, which ShowSelectMap uses as an index into mapList.
                ShowSelectMap((int)o);
                SoundManager.Instance.PlayAudio("TapList"); 
                break;

            case ViewEvent.LoadScene:

                // Shows the loading object and starts GameManager.LoadGame, then Load runs one
                // second later. Invoke finds Load by its name string, so renaming that method
                // breaks this call without a compile error.
                ViewComponent.Load.SetActive(true);
                SoundManager.Instance.PlayAudio("TapOK");
                GameManager.LoadGame();
               

                Invoke("Load", 1);
                break;

            case ViewEvent.Back:
                // true leaves for the garage; false returns from the map list to the category
                // list.
                if ((bool)o)
                {
                    HidePanel();
                    CarsViewPresenter.Instance.ShowPanel();
                }
                else
                {
                    ShowSelectGameLevel();
                }
                SoundManager.Instance.PlayAudio("TapLightly");
                break;

            case ViewEvent.OpenShop:
                ShopViewPresenter.Instance.ShowPanel();

                break;
             
        }
    }

    /// <summary>
    /// Copies the coin, ticket and star counts into the view's text fields.
    /// </summary>
    public void UpdateCoinsTicketsStars()
    {


        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();

        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();

    }





    /// <summary>
    /// Calls ShowPanel first, so the garage is hidden and the counters refreshed, then fills in the
    /// category summary.
    /// </summary>
    public void ShowSelectGameLevel()
    {
        ShowPanel();

        SelectGameLevelArgs sgla = new SelectGameLevelArgs();
        sgla.amateurCurrentStar = MapManager.Instance.Scene0Star;
        sgla.urbanCurrentStar = MapManager.Instance.Scene1Star;
        sgla.clubCurrentStar = MapManager.Instance.Scene2Star;
        sgla.professionCurrentStar = MapManager.Instance.Scene3Star;

        // Each map can give up to three stars, so a category of 8 maps shows a total of 24.
        sgla.amateurAllStar = MapManager.Instance.Scene0.Count * 3;
        sgla.urbanAllStar = MapManager.Instance.Scene1.Count * 3;
        sgla.clubAllStar = MapManager.Instance.Scene2.Count * 3;
        sgla.professionAllStar = MapManager.Instance.Scene3.Count * 3;



        // mapListID is the category that holds currentMap. If no list holds it, the value from new
        // SelectGameLevelArgs() is kept.
        if (MapManager.Instance.Scene0.Contains(MapManager.Instance.currentMap))
        {
            sgla.mapListID = 0;
        }
        else if (MapManager.Instance.Scene1.Contains(MapManager.Instance.currentMap))
        {
            sgla.mapListID = 1;
        }
        else if (MapManager.Instance.Scene2.Contains(MapManager.Instance.currentMap))
        {
            sgla.mapListID = 2;
        }
        else if (MapManager.Instance.Scene3.Contains(MapManager.Instance.currentMap))
        {
            sgla.mapListID = 3;
        }

        ViewComponent.ShowSelectGameLevel(sgla);



    }




    /// <summary>
    /// Builds one MapArgs per map of category 0 to 3 for the list view. Any other level leaves
    /// mapSet empty, and the mapSet[0] fallback below then throws ArgumentOutOfRangeException.
    /// </summary>
    public void ShowSelectGameMaps(int level)
    {
        List<MapArgs> list = new List<MapArgs>();
        List<Map> mapSet=new List<Map>();
        switch (level)
        {
            case 0:
                mapSet = MapManager.Instance.Scene0;
                
                break;
            case 1:
                mapSet = MapManager.Instance.Scene1;
             
                break;
            case 2:

                mapSet = MapManager.Instance.Scene2;
                break;
            case 3:

                mapSet = MapManager.Instance.Scene3;
                break;
        }

        for (int i = 0; i < mapSet.Count; i++)
        {
            MapArgs ma = new MapArgs();
            ma.id = mapSet[i].Id;
            ma.index = MapManager.Instance.MapIndex(ma.id);
            ma.sceneId = mapSet[i].sceneId;
            ma.gameMode =(int) mapSet[i].gameMode;

            ma.limitCar =(int) mapSet[i].limitCar;
            ma.locked = mapSet[i].Locked;
            ma.star = mapSet[i].StarNum;
            ma.bestMin = mapSet[i].BestMinute;
            ma.bestSecond = mapSet[i].BestSecond;
            ma.bestMillisecond = mapSet[i].BestMillisecond;


            ma.lockedStarNum  = mapSet[i].StarLocked;

            list.Add(ma);


        }


        ViewComponent.ShowSelectGameMapList(list);


        // Keeps the current map when it belongs to this category and otherwise selects the
        // category's first map, so a category switch never shows a map from another category.
        if (MapManager.Instance.currentMap == null)
            MapManager.Instance.currentMap = mapSet[0];
        else
            {
                if (!mapSet.Contains(MapManager.Instance.currentMap))
                    MapManager.Instance.currentMap = mapSet[0];
            }

        ShowSelectMap(MapManager.Instance.currentMap.Id);

    }


    /// <summary>
    /// id must equal the map's position in mapList, because it is used as the index.
    /// </summary>
    public void ShowSelectMap(int id)
    {
        MapManager.Instance.currentMap = MapManager.Instance.mapList[id];


        MapArgs ma = new MapArgs();
        ma.id = id;
        ma.index = MapManager.Instance.MapIndex(id);
        ma.sceneId = MapManager.Instance.currentMap.sceneId;
        ma.gameMode =(int) MapManager.Instance.currentMap.gameMode;
        ma.limitCar=(int)MapManager.Instance.currentMap.limitCar;

        ma.bestMillisecond = MapManager.Instance.currentMap.BestMillisecond;
        ma.bestSecond = MapManager.Instance.currentMap.BestSecond;
        ma.bestMin = MapManager.Instance.currentMap.BestMinute;
        ma.star = MapManager.Instance.currentMap.StarNum;
        // A map is playable only when it is unlocked and it accepts any car or the current car's
        // level. A locked map is never playable; for example, a locked AnyCar map gives false.
        ma.isPlay = (MapManager.Instance.currentMap.limitCar == CarLevel.AnyCar 
                    || MapManager.Instance.currentMap.limitCar == CarManager.Instance.currentCar.carLevel)
                    && !MapManager.Instance.currentMap.Locked;
        ViewComponent.ShowSelectMap(ma);


    }

    public void Load()
    {
        // The scene name is the sceneId as text, so sceneId 2 loads the scene named 2.
        SceneManager.LoadScene(MapManager.Instance.currentMap.sceneId.ToString());
    }



}
