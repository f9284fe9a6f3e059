/*
 * Drives the garage scene through its views the way a player would, sending view events with Click
 * and reading text, panels, sound and player figures back through the SceneTest helpers. Each test
 * starts from the base constructor's fresh load of the Garage scene, so every expectation assumes
 * a purse of 5000 coins, 5 tickets and 0 stars with car 0 selected. Platform calls such as
 * quitting, opening store links or showing ads are checked only through the text they print,
 * captured with Printed. Delayed behaviour is stepped forward with Engine.Advance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GarageJobTests : SceneTest
{
    [Fact]
    public void StartOpensTheGarageWithItsMusicAndFiguresThenTheMenu()
    {
        Assert.Equal(GameState.CARSSELECT, GameMgr.Instance.GameState);
        Assert.True(Shown<CarsView>());
        Assert.False(Shown<MenuView>());
        Assert.Equal("BGM0", SoundManager.Instance.musicAudioCSource.clip.name);
        Assert.True(SoundManager.Instance.musicAudioCSource.isPlaying);
        Assert.Equal(new[] { "5000", "5", "0" }, new[] { View<CarsView>().txtCoins.text, View<CarsView>().txtTickets.text, View<CarsView>().txtStars.text });

        // Back from the car view hides it and shows the main menu, so only one of the two is
        // visible at a time.
        Click<CarsView>(ViewEvent.Back);
        Assert.True(Shown<MenuView>());
        Assert.False(Shown<CarsView>());
    }

    [Fact]
    public void MainMenuGoesToTheGarageAsksBeforeExitAndOpensStorePages()
    {
        Click<CarsView>(ViewEvent.Back);
        // Exit does not quit at once: it opens the share view with its yes/no panel, No closes it,
        // and only Yes reaches Application.Quit.
        Click<MenuView>(ViewEvent.Exit);
        Assert.True(Shown<ShareView>() && View<ShareView>().yesNo.activeSelf);
        View<ShareView>().OnBtnNo();
        Assert.False(Shown<ShareView>());
        Click<MenuView>(ViewEvent.Exit);
        Assert.Contains("Application.Quit", Printed(() => View<ShareView>().OnBtnYes()));

        // MoreGame reuses the same share view but with the yes/no panel hidden, so the game links
        // show instead.
        Click<MenuView>(ViewEvent.MoreGame);
        Assert.True(Shown<ShareView>() && !View<ShareView>().yesNo.activeSelf);
        Assert.Contains("OpenURL market://details?id=com.example.game.two", Printed(() => Click<MenuView>(ViewEvent.Game2)));

        Click<MenuView>(ViewEvent.Next);
        Assert.True(Shown<CarsView>());
    }

    [Fact]
    public void BrowsingGoesRoundTheCarsWithTheirInfoAndSavedColour()
    {
        // From car 0, NextCar lands on index 1, and its body colour must equal the colour
        // CarManager holds for that car, which is how the saved colour reaches the model.
        Click<CarsView>(ViewEvent.NextCar);
        Assert.Equal("Car 1", View<CarsView>().txtCar.text);
        Assert.Equal("20000 coins", View<CarsView>().txtPrice.text);
        Assert.Equal("Locked", View<CarsView>().txtLocked.text);
        Assert.Equal(CarManager.Instance.cars[1].color, View<CarsView>().CurrCarObj.GetComponent<PlayShare>().bodyMaterial.GetColor("_DiffuseColor"));

        // Going back twice from Car 1 passes Car 0 and wraps round to Car 3, whose class is S.
        Click<CarsView>(ViewEvent.PreCar);
        Click<CarsView>(ViewEvent.PreCar);
        Assert.Equal("Car 3", View<CarsView>().txtCar.text);
        Assert.Equal("S", View<CarsView>().txtClass.text);
    }

    [Fact]
    public void BuyingPaysAndUnlocksOrTipsAndOpensTheShop()
    {
        // With 25000 coins, buying Car 1 at 20000 leaves 5000 and unlocks it.
        Player.Coins = 25000;
        Click<CarsView>(ViewEvent.NextCar);
        Click<CarsView>(ViewEvent.BuyCar);
        Assert.False(CurrentCar.Locked);
        Assert.Equal("5000", View<CarsView>().txtCoins.text);
        Assert.Equal("Unlocked", View<CarsView>().txtLocked.text);
        Assert.Equal("Unlock Success", Tip);

        // The next car is paid in tickets; with only 5 it stays locked, the tickets are untouched,
        // and the shop opens after the tip.
        Click<CarsView>(ViewEvent.NextCar);
        Click<CarsView>(ViewEvent.BuyCar);
        Assert.True(CurrentCar.Locked);
        Assert.Equal(5, Player.Tickets);
        Assert.Equal("NOT Enough Tickets", Tip);
        Assert.True(Shown<ShopView>());
    }

    [Fact]
    public void UpgradePaysTheLevelsPriceFromGameData()
    {
        // The argument picks the stat: 0 raises speed and 3 raises acceleration, each from level 0
        // to 1 of 4, and each costs the first entry of that stat's price row for car 0.
        Click<CarsView>(ViewEvent.Upgrade, 0);
        Click<CarsView>(ViewEvent.Upgrade, 3);
        Assert.Equal(5000 - GameData.upMaxSpeed[0][0] - GameData.upAcc[0][0], Player.Coins);
        Assert.Equal("1/4", View<CarsView>().txtSpeed.text);
        Assert.Equal("1/4", View<CarsView>().txtAcc.text);
        Assert.Equal("Upgrade Success", Tip);
    }

    [Fact]
    public void PaintPreviewsDropsAndKeepsTheColourForFiveHundredCoins()
    {
        // The material is taken once so the same instance can be read after preview, reset and
        // apply.
        Material body = View<CarsView>().CurrCarObj.GetComponent<PlayShare>().bodyMaterial;
        Color saved = CurrentCar.color, red = new Color(1, 0, 0), blue = new Color(0, 0, 1);
        Click<CarsView>(ViewEvent.ShowColor);
        Assert.True(View<CarsView>().colorPanel.activeSelf);
        // ChangeColor only previews on the material, and ColorRest puts back the saved colour
        // without charging.
        Click<CarsView>(ViewEvent.ChangeColor, red);
        Assert.Equal(red, body.GetColor("_DiffuseColor"));
        Click<CarsView>(ViewEvent.ColorRest);
        Assert.Equal(saved, body.GetColor("_DiffuseColor"));

        // ApplyColor charges 500 coins, 5000 down to 4500, and stores the colour under STR_COLOR0;
        // red is passed as the GetColor default, so reading blue shows the key was written.
        Click<CarsView>(ViewEvent.ChangeColor, blue);
        Click<CarsView>(ViewEvent.ApplyColor);
        Assert.Equal(4500, Player.Coins);
        Assert.Equal(blue, PreviewLabs.PlayerPrefs.GetColor("STR_COLOR0", red));
        Assert.Equal(blue, CurrentCar.color);
    }

    [Fact]
    public void BonusTakesOneTicketAndPaysACoinPrizeAfterTheSpin()
    {
        // A second Bonus while the first spin runs costs nothing more: tickets fall only from 5 to
        // 4.
        Click<CarsView>(ViewEvent.Bonus);
        Click<CarsView>(ViewEvent.Bonus);
        Assert.Equal(4, Player.Tickets);
        Assert.Equal("4", View<CarsView>().txtTickets.text);

        // After three seconds the spin has ended, the gain over 5000 is one of the prizes in
        // GameData, and the bonus reports IsOK again.
        Engine.Advance(3);
        Assert.Contains(Player.Coins - 5000, GameData.bonusPrizes);
        Assert.Equal(Player.Coins.ToString(), View<CarsView>().txtCoins.text);
        Assert.True(View<CarsView>().bonus.IsOK);
    }

    [Fact]
    public void SignInShowsTheDayCountAndGrantsThatDaysReward()
    {
        // A new player has signed in 0 times and may sign now.
        Click<CarsView>(ViewEvent.ShowSign);
        Assert.True(View<CarsView>().signPanel.activeSelf);
        Assert.Equal("0", View<CarsView>().txtSignDay.text);
        Assert.Equal("Sign in open", View<CarsView>().txtCanSign.text);

        // Signing with argument 3 adds 7000 coins and 2 tickets, 5000/5 to 12000/7, counts day 1
        // and closes sign-in, so CheckTime reports false right after.
        Click<CarsView>(ViewEvent.Sign, 3);
        Assert.Equal(new[] { 12000, 7 }, new[] { Player.Coins, Player.Tickets });
        Assert.Equal("1", View<CarsView>().txtSignDay.text);
        Assert.Equal("Signed in", View<CarsView>().txtCanSign.text);
        Assert.False(CarsViewPresenter.Instance.CheckTime());
    }

    [Fact]
    public void FreeCoinsAndTicketsComeAfterTheRewardedVideo()
    {
        // The free reward first prints that a rewarded video is shown; coins and tickets then rise
        // by GameData.freeCoins and GameData.freeTickets.
        Assert.Contains("rewarded video", Printed(() => Click<CarsView>(ViewEvent.FreeCoins)));
        Click<CarsView>(ViewEvent.FreeTickets);
        Assert.Equal((5000 + GameData.freeCoins).ToString(), View<CarsView>().txtCoins.text);
        Assert.Equal((5 + GameData.freeTickets).ToString(), View<CarsView>().txtTickets.text);
    }

    [Fact]
    public void ShopTradesTicketsForCoinsAndGoesBack()
    {
        // The shop replaces the car view rather than overlaying it.
        Click<CarsView>(ViewEvent.OpenShop);
        Assert.True(Shown<ShopView>() && !Shown<CarsView>());
        // Item 0 takes all 5 tickets for 2500 coins, leaving 7500 and 0; item 4 then fails for
        // want of tickets and leaves the coins as they were.
        Click<ShopView>(ViewEvent.Shop, 0);
        Assert.Equal(new[] { "7500", "0" }, new[] { View<ShopView>().txtPlayerCoins.text, View<ShopView>().txtPlayerTickets.text });
        Click<ShopView>(ViewEvent.Shop, 4);
        Assert.Equal("NOT Enough Tickets", Tip);
        Assert.Equal(7500, Player.Coins);

        Click<ShopView>(ViewEvent.Back);
        Assert.True(Shown<CarsView>() && !Shown<ShopView>());
    }

    [Fact]
    public void SettingsShowAndKeepTheChoices()
    {
        // The volume is set on SetManager before the view opens, so the slider must take it from
        // there when shown.
        SetManager.Instance.MusicVolume = 0.3f;
        Click<CarsView>(ViewEvent.Set);
        Assert.True(Shown<SetView>());
        Assert.Equal(0.3f, View<SetView>().musicSlider.value);

        // Sound toggles muting of the music source; CameraChange, ControlChange and
        // SoundVolueChange carry their value in the event argument and land on SetManager.
        Click<SetView>(ViewEvent.Sound);
        Click<SetView>(ViewEvent.Blur);
        Click<SetView>(ViewEvent.CameraChange, 2);
        Click<SetView>(ViewEvent.ControlChange, 1);
        Click<SetView>(ViewEvent.SoundVolueChange, 0.4f);
        Assert.Equal("Off", View<SetView>().txtSound.text);
        Assert.True(SoundManager.Instance.musicAudioCSource.mute);
        SetManager set = SetManager.Instance;
        Assert.True(set.SoundMute && set.Blur && set.CameraType == 2 && set.ControlType == 1 && set.SoundVolume == 0.4f);
    }

    [Fact]
    public void PlatformButtonsReachTheStoreSocialAndCrossPromotion()
    {
        // All platform calls run inside one capture, and their console lines are checked together
        // afterwards.
        string printed = Printed(() =>
        {
            Click<CarsView>(ViewEvent.Rate);
            Click<CarsView>(ViewEvent.Share);
            Click<CarsView>(ViewEvent.Rank);
            Click<CarsView>(ViewEvent.Achievement);
            // Next opens map selection with the cross-promotion view over it on the first opening;
            // Game3 with argument 1 prints the store link of a promoted game.
            Click<CarsView>(ViewEvent.Next);
            Click<PopularizeView>(ViewEvent.Game3, 1);
        });
        Assert.Contains("OpenURL market://details?id=com.example.racing", printed);
        Assert.Contains("Share", printed);
        Assert.Contains("Social.ShowLeaderboardUI", printed);
        Assert.Contains("Social.ShowAchievementsUI", printed);
        Assert.True(Shown<PopularizeView>());
        Assert.Contains("com.example.moregame.two", printed);
    }

    [Fact]
    public void MapSelectListsGroupsAndMapsAndLoadsTheMapsScene()
    {
        // A new player has 0 of the 6 amateur stars.
        Click<CarsView>(ViewEvent.Next);
        Assert.True(Shown<MapView>() && !Shown<CarsView>());
        Assert.Equal("0/6", View<MapView>().txtAmateur.text);
        // Level group 1 lists two maps, one per line; its map 1 is a LimitTime race and may be
        // played.
        Click<MapView>(ViewEvent.SelectedLevel, 1);
        Assert.Equal(2, View<MapView>().txtMapList.text.Split('\n').Length);
        Click<MapView>(ViewEvent.SelectedMap, 1);
        Assert.Equal("LimitTime", View<MapView>().txtMode.text);
        Assert.True(View<MapView>().btnPlay.activeSelf);
        // Back with false stays in map selection, and the group text then reads 0.
        Click<MapView>(ViewEvent.Back, false);
        Assert.Equal("0", View<MapView>().txtGroup.text);

        // Loading shows the loading panel and switches scene only after a delay: at 0.5 s the
        // Garage is still active, by 1 s scene 2 runs with the race view.
        Click<MapView>(ViewEvent.LoadScene);
        Assert.True(View<MapView>().Load.activeSelf);
        Engine.Advance(0.5f);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Engine.Advance(0.5f);
        Assert.Equal("2", SceneManager.GetActiveScene().name);
        Assert.True(Shown<GameView>());
    }

    [Fact]
    public void TipShowsItsTextThenHidesItself()
    {
        // A tip stays up for two seconds, after which the tip view hides and Tip reads null.
        TipViewPresenter.Instance.UpdateTipMessage("Hello");
        Assert.Equal("Hello", Tip);
        Engine.Advance(2);
        Assert.Null(Tip);
    }
}
