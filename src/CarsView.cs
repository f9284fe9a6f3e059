using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage: the player's figures, the shown car's model and info, the colour panel, the bonus
/// game and the daily sign-in panel.
/// </summary>
public class CarsView : ViewMono
{
    public Text txtCoins;
    public Text txtTickets;
    public Text txtStars;
    public Text txtCar;
    public Text txtPrice;
    public Text txtClass;
    public Text txtLocked;
    public Text txtColor;
    public Text txtSpeed;
    public Text txtBrake;
    public Text txtFuel;
    public Text txtAcc;
    public GameObject colorPanel;
    public Bonus bonus;
    public GameObject signPanel;
    public Text txtSignDay;
    public Text txtCanSign;
    public Text txtSignTime;

    // The car models are missing art: a blank GameObject with a PlayShare for each car.
    readonly Dictionary<int, GameObject> carObjs = new Dictionary<int, GameObject>();
    DateTime lastSignTime;
    bool canSign;
    bool updatingSignTime;

    public GameObject CurrCarObj { get; private set; }

    /// <summary>
    /// Each model is built once per id and reused; the one shown before is hidden.
    /// </summary>
    public void ShowCar(int id)
    {
        if (CurrCarObj != null)
            CurrCarObj.SetActive(false);
        GameObject car;
        if (!carObjs.TryGetValue(id, out car))
        {
            car = new GameObject("Car" + id);
            car.AddComponent<PlayShare>();
            carObjs[id] = car;
        }
        car.SetActive(true);
        CurrCarObj = car;
    }

    /// <summary>next is the switch's direction, which only the missing animation uses.</summary>
    public GameObject ShowCar(int id, bool next)
    {
        ShowCar(id);
        return CurrCarObj;
    }

    public bool Lock
    {
        set { txtLocked.text = value ? "Locked" : "Unlocked"; }
    }

    public void UpdateInfo(Car car)
    {
        txtCar.text = "Car " + car.id;
        txtPrice.text = car.price + (car.CoinsOrDia ? " coins" : " tickets");
        txtClass.text = car.carLevel.ToString();
        Lock = car.Locked;
        txtColor.text = car.color.ToString();
        UpdateTextCarInfo(car);
    }

    public void UpdateTextCarInfo(Car car)
    {
        // Each level is shown out of 4.
        txtSpeed.text = car.SpeedLevel + "/4";
        txtBrake.text = car.BrakeLevel + "/4";
        txtFuel.text = car.FuelLevel + "/4";
        txtAcc.text = car.AccLevel + "/4";
    }

    public void UpdatePlayerCoin(int coins) { txtCoins.text = coins.ToString(); }

    public void UpdatePlayerTickets(int tickets) { txtTickets.text = tickets.ToString(); }

    public void UpdatePlayerStars(int stars) { txtStars.text = stars.ToString(); }

    public void OnBtnShowColor()
    {
        colorPanel.SetActive(true);
    }

    /// <summary>
    /// Keeps the state that UpdateSignTime needs for its later ticks.
    /// </summary>
    public void ShowSign(int signDay, bool canSign, DateTime lastSignTime)
    {
        signPanel.SetActive(true);
        txtSignDay.text = signDay.ToString();
        txtCanSign.text = canSign ? "Sign in open" : "Signed in";
        this.canSign = canSign;
        this.lastSignTime = lastSignTime;
        UpdateSignTime();
    }

    public void StartUpdateSignTime()
    {
        // Without this guard, a second call would start a second Invoke chain and update twice a
        // second.
        if (updatingSignTime)
            return;
        updatingSignTime = true;
        Invoke("RepeatSignTime", 1);
    }

    void RepeatSignTime()
    {
        UpdateSignTime();
        // Reschedules itself, so the countdown ticks every second once it has started.
        Invoke("RepeatSignTime", 1);
    }

    /// <summary>The time left until signing opens, a day after the last sign-in.</summary>
    void UpdateSignTime()
    {
        TimeSpan left = lastSignTime.AddDays(1) - DateTime.Now;
        // If the last sign-in was at 10:00 and it is now 20:00, this shows 14:00:00; once signing
        // is open, or the day has passed, it shows zero.
        txtSignTime.text = canSign || left < TimeSpan.Zero ? "00:00:00" : left.ToString(@"hh\:mm\:ss");
    }
}
