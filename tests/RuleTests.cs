/*
 * Checks the rules that refuse or limit actions: spending more than the player holds, upgrades on
 * locked, maxed or unaffordable cars, the daily sign-in interval, map unlocking by stars and car
 * class, and the counts that end the cross-promotion and rate prompts. Each refusal is checked by
 * the tip or view it shows and by the figures it leaves unchanged. ResultRuleTests starts in scene
 * 3 to reach the results screen.
 */
using System;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void SpendingRefusesAShortfallAndChangesNothing()
    {
        // A shortfall of one coin or one ticket is refused with no partial charge, while spending
        // exactly the 5 tickets held is allowed and leaves 0.
        Assert.False(PlayerManager.Instance.GetCoins(5001));
        Assert.False(PlayerManager.Instance.GetTickets(6));
        Assert.Equal(new[] { 5000, 5 }, new[] { Player.Coins, Player.Tickets });
        Assert.True(PlayerManager.Instance.GetTickets(5));
        Assert.Equal(0, Player.Tickets);
    }

    [Fact]
    public void UpgradeStopsOnALockedCarAtTheHighestLevelAndOnAShortfall()
    {
        Click<CarsView>(ViewEvent.NextCar);
        // A locked car refuses upgrades with a Locked tip and does not open the paint panel.
        Click<CarsView>(ViewEvent.Upgrade, 1);
        Assert.Equal("Locked", Tip);
        Click<CarsView>(ViewEvent.ShowColor);
        Assert.False(View<CarsView>().colorPanel.activeSelf);

        Click<CarsView>(ViewEvent.PreCar);
        // With FuelLevel at 4, Upgrade 2 is refused as the highest level.
        CurrentCar.FuelLevel = 4;
        Click<CarsView>(ViewEvent.Upgrade, 2);
        Assert.Equal("Highest Level", Tip);

        // With 10 coins the speed upgrade is refused, level and coins stay as they were, and the
        // shop opens.
        Player.Coins = 10;
        Click<CarsView>(ViewEvent.Upgrade, 0);
        Assert.Equal("NOT Enough Coins", Tip);
        Assert.Equal(0, CurrentCar.SpeedLevel);
        Assert.Equal(10, Player.Coins);
        Assert.True(Shown<ShopView>());
    }

    [Fact]
    public void TicketCarUpgradesSpendTickets()
    {
        // Two steps back from car 0 reach car 2, a ticket car; once unlocked, its upgrade is paid
        // from tickets and coins stay at 5000.
        Click<CarsView>(ViewEvent.PreCar);
        Click<CarsView>(ViewEvent.PreCar);
        CurrentCar.Locked = false;
        Click<CarsView>(ViewEvent.Upgrade, 0);
        Assert.Equal(5 - GameData.upMaxSpeed[2][0], Player.Tickets);
        Assert.Equal(5000, Player.Coins);
    }

    [Fact]
    public void SignInOpensAgainAFullDayLaterAndNotAnHourLater()
    {
        DateTime now = DateTime.Now;
        // 25 hours and 47 hours ago both allow a new sign-in; one hour ago does not.
        SetSignTime(now.AddHours(-25));
        Assert.True(CarsViewPresenter.Instance.CheckTime());
        SetSignTime(now.AddDays(-2).AddHours(1));
        Assert.True(CarsViewPresenter.Instance.CheckTime());
        // In the first hour of a day the hour before may fall in the month before, and the fields
        // are compared one by one, so there the stored time is now.
        SetSignTime(now.Hour > 0 ? now.AddHours(-1) : now);
        Assert.False(CarsViewPresenter.Instance.CheckTime());
    }

    /// <summary>
    /// Writes a time into the player's separate date and time fields, the form CheckTime reads.
    /// </summary>
    static void SetSignTime(DateTime t)
    {
        Player.Year = t.Year; Player.Month = t.Month; Player.Day = t.Day;
        Player.Hour = t.Hour; Player.Minute = t.Minute; Player.Second = t.Second;
    }

    [Fact]
    public void MapIsPlayableOnlyWithEnoughStarsAndAFittingCarClass()
    {
        // Map 2 stays unplayable with no stars, and still after map 0 gets 3 stars with car 0
        // current; only with car 1 does it open, so both stars and car class must fit.
        Click<CarsView>(ViewEvent.Next);
        MapViewPresenter.Instance.ShowSelectMap(2);
        Assert.False(View<MapView>().btnPlay.activeSelf);

        MapManager.Instance.mapList[0].StarNum = 3;
        MapViewPresenter.Instance.ShowSelectMap(2);
        Assert.False(View<MapView>().btnPlay.activeSelf);

        CarManager.Instance.currentCar = CarManager.Instance.cars[1];
        MapViewPresenter.Instance.ShowSelectMap(2);
        Assert.True(View<MapView>().btnPlay.activeSelf);
        // The stars given to map 0 show in group 0's list and in the amateur total, 3 of 6.
        Click<MapView>(ViewEvent.SelectedLevel, 0);
        Assert.Contains("3 stars", View<MapView>().txtMapList.text);
        Click<MapView>(ViewEvent.Back, false);
        Assert.Equal("3/6", View<MapView>().txtAmateur.text);
    }

    [Fact]
    public void CrossPromotionShowsOnlyTheFirstThreeTimesTheMapOpens()
    {
        // Back with true returns to the car view so Next can reopen the map; the promotion shows
        // on the first three openings and not the fourth.
        for (int i = 0; i < 3; i++)
        {
            Click<CarsView>(ViewEvent.Next);
            Assert.True(Shown<PopularizeView>());
            View<PopularizeView>().HidePanel();
            Click<MapView>(ViewEvent.Back, true);
        }
        Click<CarsView>(ViewEvent.Next);
        Assert.False(Shown<PopularizeView>());
    }

    [Fact]
    public void SharePanelThrowsOnEventsOtherThanItsGames()
    {
        // The share view accepts only its game events, and Back raises
        // ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => Click<ShareView>(ViewEvent.Back));
    }
}

public class ResultRuleTests : SceneTest
{
    /// <summary>
    /// Scene 3 is loaded so results can be shown from the start.
    /// </summary>
    public ResultRuleTests() : base("3") { }

    [Fact]
    public void RatePromptShowsOnlyOnTheFirstTwoResults()
    {
        // Three results with default arguments: the prompt shows on the first two, is hidden on
        // the third, and RateNum stops at 2.
        for (int i = 0; i < 3; i++)
            OverViewPresenter.Instance.Show(new OverArgs());
        Assert.False(View<OverView>().imgRate.gameObject.activeSelf);
        Assert.Equal(2, SetManager.Instance.RateNum);
    }
}
