/*
 * Drives the garage screen: it shows the selected car with its colour and stats, lets the player
 * browse cars, buy them, repaint them and upgrade four stats, and handles daily sign-in rewards
 * and a ticket-paid bonus game. View buttons arrive as ViewEvents in Execute, which calls the
 * private helpers. These helpers read and change the shared CarManager.Instance.currentCar and
 * PlayerManager.Instance.player, then push the new values back to the view. The playShare field
 * holds the displayed model's materials, and ShowCar must refresh it before any colour is written.
 */
using UnityEngine;
using PreviewLabs;
using UnityEngine.UI;

public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter,CarsView>
{

    /// <summary>
    /// PlayShare of the car model on display. Every colour preview is written to its bodyMaterial
    /// and spoilerMaterial, so ShowCar replaces it each time a different model is shown.
    /// </summary>
    PlayShare playShare;

    public int carid;



	/// <summary>
	/// Each time the panel opens, it sets the game state, redraws the current car with its stored
	/// colour, and refreshes the coin, ticket and star counters.
	/// </summary>
	public  override void ShowPanel ()
	{
		base.ShowPanel();
        GameMgr.Instance.GameState = GameState.CARSSELECT;
        ShowCurrCar();
        UpdateCoin();
        UpdateTickets();
        ViewComponent.UpdatePlayerStars(PlayerManager.Instance.Star);
		
        // Only the music switch is guarded against a missing SoundManager. BGM0 is requested only
        // when another clip is loaded, so reopening the garage does not call PlayBGM again for the
        // same track.
        if(SoundManager.Instance!=null)
            if(SoundManager.Instance.musicAudioCSource.clip.name!="BGM0")
		        SoundManager.Instance.PlayBGM("BGM0");

        // MenuViewPresenter.ShowPanel reads this flag. While it is false the menu redirects to
        // this panel; once it is true the menu shows itself, so the Back event here can reach the
        // menu.
        GameMgr.Instance.menuBack = true;
	}

    /// <summary>
    /// Routes view events. The payload o is cast per event: Color for ChangeColor, an int 0 to 3
    /// for Upgrade, and an int day index for Sign. A payload of another type makes that cast throw.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Back:
                HidePanel();
                MenuViewPresenter.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("click");
                break;
            case ViewEvent.Next:
                // ShowSelectGameLevel opens the map panel, and that panel's ShowPanel hides this
                // one, so no HidePanel call is needed in this case.
                MapViewPresenter.Instance.ShowSelectGameLevel();
                SoundManager.Instance.PlayAudio("TapOK");
                PopularizeViewPresenter.Instance.ShowPanel();

                break;

            case ViewEvent.PreCar:
                ShowPreCar();
                SoundManager.Instance.PlayAudio("TapLightly");
                break;

            case ViewEvent.NextCar:
                ShowNextCar();
                SoundManager.Instance.PlayAudio("TapLightly");
                break;

            case ViewEvent.BuyCar:
                BuyCar();
                break;

            case ViewEvent.FreeCoins:
                // The reward type is stored in GameMgr.gt before the shared GetFreeCoint call.
                // This case and FreeTickets differ only in that value.
                GameMgr.gt = AdGetType.Coins;
                GameManager.GetFreeCoint();
                break;

            case ViewEvent.FreeTickets:
                GameMgr.gt = AdGetType.Tickets;
                GameManager.GetFreeCoint();
                break;

            case ViewEvent.OpenShop:
                ShopViewPresenter.Instance.ShowPanel();
                break;

            case ViewEvent.ColorRest:
                // Discards a colour preview by reapplying the car's stored colour to the model.
                ShowCarColor();
                SoundManager.Instance.PlayAudio("TapLightly");
                break;
            case ViewEvent.ShowColor:
                ShowColorPanel();
                SoundManager.Instance.PlayAudio("TapOK");
                break;

            case ViewEvent.ChangeColor:
                // Preview only: it tints the model and sets currentColor without charging or
                // saving. ApplyColor makes the colour permanent, and ColorRest reverts it.
                Color c = (Color)o;
                playShare.bodyMaterial.SetColor("_DiffuseColor", c);
                playShare.spoilerMaterial.SetColor("_DiffuseColor", c);
                CarManager.Instance.currentColor = c;
                SoundManager.Instance.PlayAudio("TapList");
                break;

            case ViewEvent.ApplyColor:
                ApplyColor();
                break;

            case ViewEvent.Upgrade:
                // The int picks the stat: 0 is speed, 1 brake, 2 fuel and 3 acceleration. Any
                // other value does nothing.
                Upgrade((int)o);
                break;

            case ViewEvent.Bonus:
                BonusStart();
                SoundManager.Instance.PlayAudio("click");
                break;

            case ViewEvent.ShowSign:
                ShowSign();
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Set:
                 SetViewPresenter.Instance.ShowSeting();
                SoundManager.Instance.PlayAudio("click");
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game.one");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.game.two");
                break;
            case ViewEvent.Sign:
                // o is the sign-in day index chosen in the view. Only 0 to 6 carry a reward in
                // GetSignAward.
                GetSignAward((int)o);
                SoundManager.Instance.PlayAudio("click");
                break;

        }
 
    }






    /// <summary>
    /// Shows whichever car CarManager currently holds, with no slide direction, and resets
    /// currentColor to that car's stored colour.
    /// </summary>
    public void ShowCurrCar()
    {
        ShowCar( CarManager.Instance.currentCar.id, CarManager.Instance.currentCar);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    void ShowNextCar()
    {
        // C# evaluates arguments left to right, so currentCar is read after GetNextCar() has run
        // and reflects any change that call made. The bool tells the view which way to move.
        ShowCar( CarManager.Instance.GetNextCar().id,CarManager.Instance.currentCar, true);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    void ShowPreCar()
    {
        ShowCar( CarManager.Instance.GetPreCar().id,CarManager.Instance.currentCar, false);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    /// <summary>
    /// Has the view show the model, then takes PlayShare from CurrCarObj. playShare must be set
    /// before ShowCarColor runs, because that method writes to its materials.
    /// </summary>
    void ShowCar(int id, Car carInfo)
    {
        ViewComponent.ShowCar( id);
        playShare = ViewComponent.CurrCarObj.GetComponent<PlayShare>();
        ShowCarColor();
        ViewComponent.UpdateInfo( carInfo);
    }

    /// <summary>
    /// Works like the other overload, but uses the object that ShowCar(id, next) returns instead of
    /// reading CurrCarObj.
    /// </summary>
    void ShowCar(int id, Car carInfo, bool next)
    {
        
        playShare = ViewComponent.ShowCar( id, next).GetComponent<PlayShare>();
        ShowCarColor();
        ViewComponent.UpdateInfo( carInfo);
    }







	/// <summary>
	/// Sets the shader property _DiffuseColor on body and spoiler to the car's stored colour and
	/// resets currentColor to match, which undoes any unapplied preview.
	/// </summary>
	public void ShowCarColor ()
	{

        playShare.bodyMaterial.SetColor("_DiffuseColor", CarManager.Instance.currentCar.color);
        playShare.spoilerMaterial.SetColor("_DiffuseColor", CarManager.Instance.currentCar.color);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
	}



    public void UpdateCoin()
    {
        ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
    }
    public void UpdateTickets()
    {
        ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
    }

    /// <summary>
    /// Pushes the car's Locked flag to the view after a purchase.
    /// </summary>
    void UpdateCurrLock()
    {
        ViewComponent.Lock = CarManager.Instance.currentCar.Locked;
    }

    /// <summary>
    /// Buys currentCar at currentCar.price, in coins when CoinsOrDia is true and in tickets
    /// otherwise. The test is balance &lt; price, so an exact balance is enough: a price of 3000
    /// with 3000 coins leaves 0. On a shortfall it shows a tip, opens the shop and returns with
    /// nothing changed.
    /// </summary>
    void BuyCar()
    {
        if (CarManager.Instance.currentCar.CoinsOrDia)
        {
            if (PlayerManager.Instance.player.Coins < CarManager.Instance.currentCar.price)
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
                ShopViewPresenter.Instance.ShowPanel();
                return;
            }
            else
            {
                PlayerManager.Instance.player.Coins -= CarManager.Instance.currentCar.price;
                UpdateCoin();
            }
        }
        else
        {
            if (PlayerManager.Instance.player.Tickets < CarManager.Instance.currentCar.price)
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Tickets");
                ShopViewPresenter.Instance.ShowPanel();
                return;
            }
            else
            {
                PlayerManager.Instance.player.Tickets -= CarManager.Instance.currentCar.price;
                UpdateTickets();
            }
        }

        // This line is reached only after payment. Unlocking here lets ShowColorPanel and the
        // upgrade methods accept this car.
        CarManager.Instance.currentCar.Locked=false;
        UpdateCurrLock(); 
        TipViewPresenter.Instance.UpdateTipMessage("Unlock Success");
        SoundManager.Instance.PlayAudio("CarUnlock");
    }
    /// <summary>
    /// The colour panel opens only for unlocked cars; a locked car gets a tip instead.
    /// </summary>
    void ShowColorPanel()
    {
        if (CarManager.Instance.currentCar.Locked)
            TipViewPresenter.Instance.UpdateTipMessage("Locked");
        else
            ViewComponent.OnBtnShowColor();
    }
    void Upgrade(int i)
    {
        switch (i)
        {
            case 0:
                UpSpeed();
                break;

            case 1:
                UpBrake();
                break;

            case 2:
                UpFuel();
                break;

            case 3:
                UpAcc();
                break;
        }
    }


    /// <summary>
    /// Raises SpeedLevel by one, priced from GameData.upMaxSpeed[car id][current level]. Levels run
    /// from 0 to 4, and the cost is read before the increment, so going from 2 to 3 uses entry
    /// [id][2]. Only entries 0 to 3 of each row are ever read. A locked car or a car at level 4
    /// stops with a tip and no charge.
    /// </summary>
    void UpSpeed()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            TipViewPresenter.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.SpeedLevel == 4)
        {

            TipViewPresenter.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        // Braces are omitted here. The first else below pairs with the GetCoins test and the
        // second with CoinsOrDia, so coin cars pay through GetCoins and the others through
        // GetTickets. The level rises only when that call returns true.
        if (CarManager.Instance.currentCar.CoinsOrDia)
            if (PlayerManager.Instance.GetCoins(GameData.upMaxSpeed[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.SpeedLevel]))
            {
                // After the level rises, the view text and the balance counter are refreshed from
                // the updated car and player values.
                CarManager.Instance.currentCar.SpeedLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");

            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
                ShopViewPresenter.Instance.ShowPanel();

            }
        else
            if (PlayerManager.Instance.GetTickets(GameData.upMaxSpeed[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.SpeedLevel]))
            {
                CarManager.Instance.currentCar.SpeedLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
                      TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                      SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                 TipViewPresenter.Instance.UpdateTipMessage("NOT Diamond");
                 ShopViewPresenter.Instance.ShowPanel();
            }


    }

    /// <summary>
    /// Follows the same flow as UpSpeed for BrakeLevel, priced from GameData.upBrake, with a
    /// maximum of 4.
    /// </summary>
    void UpBrake()
    {

        if (CarManager.Instance.currentCar.Locked)
        {
            TipViewPresenter.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.BrakeLevel == 4)
        {

            TipViewPresenter.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (CarManager.Instance.currentCar.CoinsOrDia)
            if (PlayerManager.Instance.GetCoins(GameData.upBrake[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.BrakeLevel]))
            {
                CarManager.Instance.currentCar.BrakeLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
                ShopViewPresenter.Instance.ShowPanel();

            }
        else
            if (PlayerManager.Instance.GetTickets(GameData.upBrake[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.BrakeLevel]))
            {
                CarManager.Instance.currentCar.BrakeLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Diamond");
                ShopViewPresenter.Instance.ShowPanel();

            }


    }
    /// <summary>
    /// Follows the same flow as UpSpeed for FuelLevel, priced from GameData.upFuel, with a maximum
    /// of 4.
    /// </summary>
    void UpFuel()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            TipViewPresenter.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.FuelLevel == 4)
        {

            TipViewPresenter.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (CarManager.Instance.currentCar.CoinsOrDia)
            if (PlayerManager.Instance.GetCoins(GameData.upFuel[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.FuelLevel]))
            {
                CarManager.Instance.currentCar.FuelLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
                ShopViewPresenter.Instance.ShowPanel();

            }
        else
            if (PlayerManager.Instance.GetTickets(GameData.upFuel[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.FuelLevel]))
            {
                CarManager.Instance.currentCar.FuelLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Diamond");
                ShopViewPresenter.Instance.ShowPanel();

            }


    }

    /// <summary>
    /// Follows the same flow as UpSpeed for AccLevel, priced from GameData.upAcc, with a maximum of
    /// 4.
    /// </summary>
    void UpAcc()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            TipViewPresenter.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.AccLevel == 4)
        {

            TipViewPresenter.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (CarManager.Instance.currentCar.CoinsOrDia)
            if (PlayerManager.Instance.GetCoins(GameData.upAcc[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.AccLevel]))
            {
                CarManager.Instance.currentCar.AccLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
                ShopViewPresenter.Instance.ShowPanel();

            }
        else
            if (PlayerManager.Instance.GetTickets(GameData.upAcc[CarManager.Instance.currentCar.id][CarManager.Instance.currentCar.AccLevel]))
            {
                CarManager.Instance.currentCar.AccLevel++;
                ViewComponent.UpdateTextCarInfo( CarManager.Instance.currentCar);
                ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
                TipViewPresenter.Instance.UpdateTipMessage("Upgrade Success");
                SoundManager.Instance.PlayAudio("UpSucced");
            }
            else
            {
                TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Diamond");
                ShopViewPresenter.Instance.ShowPanel();

            }

    }

    /// <summary>
    /// Charges a flat 500 coins, whatever the car's purchase currency. If GetCoins(500) returns
    /// true, it saves currentColor through PreviewLabs.PlayerPrefs under STR_COLOR followed by the
    /// car id, so car 3 uses the key STR_COLOR3.
    /// </summary>
    public void ApplyColor()
    {
        
        if (PlayerManager.Instance.GetCoins(500))
        {
            
            PreviewLabs.PlayerPrefs.SetColor("STR_COLOR" + CarManager.Instance.currentCar.id, CarManager.Instance.currentColor);
            UpdateCoin();
            // Copying the colour into car.color makes it the one that ShowCarColor and ColorRest
            // restore from now on.
            CarManager.Instance.currentCar.color = CarManager.Instance.currentColor;
            TipViewPresenter.Instance.UpdateTipMessage("Success");
            
            ViewComponent.UpdateInfo(CarManager.Instance.currentCar);
            SoundManager.Instance.PlayAudio("Painting");
        }
        else
        {
            TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
            ShopViewPresenter.Instance.ShowPanel();
        }

    }


    /// <summary>
    /// IsOK is checked before the ticket is taken, so no ticket is spent while a bonus game runs.
    /// </summary>
    public void BonusStart()
    {
        // Both checks fail silently: no tip is shown when the bonus is not ready or when
        // GetTickets(1) returns false.
        if (ViewComponent.bonus.IsOK)
            if (PlayerManager.Instance.GetTickets(1))
            {
                ViewComponent.bonus.StartBonusGame();
                UpdateTickets();
            }

    }


    /// <summary>
    /// Stamps the local time into six player fields. ShowSign rebuilds a DateTime from them, and
    /// CheckTime compares the clock against them.
    /// </summary>
    public void UpdateSignTime()
    {
        System.DateTime day = System.DateTime.Now;
        PlayerManager.Instance.player.Year = day.Year;
        PlayerManager.Instance.player.Month = day.Month;
        PlayerManager.Instance.player.Day = day.Day;
        PlayerManager.Instance.player.Hour = day.Hour;
        PlayerManager.Instance.player.Minute = day.Minute;
        PlayerManager.Instance.player.Second = day.Second;
    }

    /// <summary>
    /// Counts a sign-in, stamps the time and redraws the sign view before paying the reward.
    /// CheckTime() runs after the stamp, so the stored time equals now, none of its tests pass, and
    /// the view is told that no further sign-in is open.
    /// </summary>
    public void GetSignAward(int day)
    {

        PlayerManager.Instance.player.SignDay++;
        UpdateSignTime();
        ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), System.DateTime.Now);
     
        // Pays the reward for the day index; for example, 3 gives 2 tickets and 7000 coins. An
        // index outside 0 to 6 pays nothing, yet SignDay and the time stamp have already changed.
        switch (day)
        {
            case 0:
                PlayerManager.Instance.AddTickets(1);
                break;
            case 1:
                PlayerManager.Instance.AddTickets(1);
                PlayerManager.Instance.AddCoins(2000);
                break;
            case 2:
                PlayerManager.Instance.AddTickets(1);
                PlayerManager.Instance.AddCoins(5000);
                break;
            case 3:
                PlayerManager.Instance.AddTickets(2);
                PlayerManager.Instance.AddCoins(7000);
                break;
            case 4:
                PlayerManager.Instance.AddTickets(2);
                PlayerManager.Instance.AddCoins(10000);
                break;
            case 5:
                PlayerManager.Instance.AddTickets(2);
                PlayerManager.Instance.AddCoins(12000);
                break;
            case 6:
                PlayerManager.Instance.AddTickets(2);
                PlayerManager.Instance.AddCoins(15000);
                break;
        }

        // The counters are refreshed once after the switch, which covers every case.
        UpdateCoin();
        UpdateTickets();

    }


    /// <summary>
    /// Marks the sign panel as shown, then builds the last sign-in time from the stored fields. The
    /// DateTime constructor throws ArgumentOutOfRangeException if any field is out of range, such
    /// as a month of 0.
    /// </summary>
    public void ShowSign()
    {
        GameMgr.Instance.isShowSign = true;
        System.DateTime date = new System.DateTime(PlayerManager.Instance.player.Year,
                                                    PlayerManager.Instance.player.Month,
                                                    PlayerManager.Instance.player.Day,
                                                    PlayerManager.Instance.player.Hour,
                                                    PlayerManager.Instance.player.Minute,
                                                    PlayerManager.Instance.player.Second);
        ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), date);
        // Called only after ShowSign has handed the view the sign day, the availability and the
        // stored time.
        ViewComponent.StartUpdateSignTime();
    }


    /// <summary>
    /// Returns true when a new sign-in is allowed. The year, month and day parts each count only if
    /// they are greater: the values are compared field by field, not as a single time.
    /// </summary>
    public bool CheckTime()
    {
        System.DateTime newDay = System.DateTime.Now;
        if (newDay.Year > PlayerManager.Instance.player.Year)
            return true;
        if (newDay.Month > PlayerManager.Instance.player.Month)
            return true;
        if (newDay.Day > PlayerManager.Instance.player.Day)
        {
            // deltaHour, the hours from the stored hour to the start of today, plus the current hour
            // is over 24 once a full day has passed. Example: stored 10:30:00, now 11:05 the next
            // day gives true, and so does 09:00 two days later.
            int deltaHour = 24 * (newDay.Day - PlayerManager.Instance.player.Day) - PlayerManager.Instance.player.Hour;
            if (deltaHour + newDay.Hour > 24)
                return true;
            // Exact 24-hour boundary: with a stored time of 10:30:20 and now 10:30:45 the next
            // day, deltaHour is 14, plus 10 gives 24, the minutes are equal and 45 > 20, so the
            // result is true. At 10:30:20 itself every test fails.
            if (deltaHour + newDay.Hour == 24)
            {
                if (newDay.Minute > PlayerManager.Instance.player.Minute)
                    return true;
                if (newDay.Minute == PlayerManager.Instance.player.Minute && newDay.Second > PlayerManager.Instance.player.Second)
                    return true;
            }
        }
        // Reached when Day is not greater, or when fewer than 24 full hours have passed. For
        // example, stored 22:00 and now 06:00 the next day gives 2 + 6 = 8.
        return false;
    }

}
