using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Track select: the four groups, a group's maps and the selected map.</summary>
public class MapView : ViewMono
{
    /// <summary>The loading overlay.</summary>
    public GameObject Load;
    public Text txtPlayerCoins;
    public Text txtPlayerTickets;
    public Text txtPlayerStars;
    public Text txtAmateur;
    public Text txtUrban;
    public Text txtClub;
    public Text txtProfession;
    public Text txtGroup;
    public Text txtMapList;
    public Text txtMode;
    public Text txtCarClass;
    public Text txtBestTime;
    public Text txtMapStars;
    public GameObject btnPlay;

    public void ShowSelectGameLevel(SelectGameLevelArgs sgla)
    {
        // Each group is shown as earned stars over all its stars, such as "0/6".
        txtAmateur.text = sgla.amateurCurrentStar + "/" + sgla.amateurAllStar;
        txtUrban.text = sgla.urbanCurrentStar + "/" + sgla.urbanAllStar;
        txtClub.text = sgla.clubCurrentStar + "/" + sgla.clubAllStar;
        txtProfession.text = sgla.professionCurrentStar + "/" + sgla.professionAllStar;
        txtGroup.text = sgla.mapListID.ToString();
    }

    public void ShowSelectGameMapList(List<MapArgs> list)
    {
        // One line per map, for example "map 4: LimitTime, locked, 3 stars needed".
        txtMapList.text = string.Join("\n", list.Select(ma => "map " + ma.id + ": " + (GameMode)ma.gameMode + ", "
            + (ma.locked ? "locked, " + ma.lockedStarNum + " stars needed" : ma.star + " stars")));
    }

    public void ShowSelectMap(MapArgs ma)
    {
        txtMode.text = ((GameMode)ma.gameMode).ToString();
        txtCarClass.text = ((CarLevel)ma.limitCar).ToString();
        txtBestTime.text = string.Format("{0:00}:{1:00}.{2:000}", ma.bestMin, ma.bestSecond, ma.bestMillisecond);
        txtMapStars.text = ma.star.ToString();
        // The Play button is shown only for a playable map.
        btnPlay.SetActive(ma.isPlay);
    }
}
