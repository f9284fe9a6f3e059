/// <summary>
/// Every UI event a view can send to its presenter's Execute, grouped by the screen that raises it.
/// </summary>
public enum ViewEvent
{
    //公用的直接处理

    Sign,
    MoreGame,
    Back,
    Next,
    LoadScene,
    Exit,
    Rate,
    Share,
    Rank,
    Achievement,
    Set,
    FreeCoins,
    FreeTickets,
    OpenShop,
    Shop,
    Game1,
    Game2,
    Game3,
    ShowSign,
    //Car
    PreCar,
    NextCar,
    BuyCar,
    ShowColor,
    ChangeColor,
    ColorRest,
    ApplyColor,
    Upgrade,
    Bonus,
    //SetView
    Sound,
    Blur,
    /// <summary>
    /// The presenters shown expect a boxed int payload for CameraChange and ControlChange, and a
    /// boxed float for both volume events.
    /// </summary>
    CameraChange,
    ControlChange,
    MusicVolueChange,
    SoundVolueChange,
    //ViewMap
    GroyChange,
    Locked,
    SelectedLevel,
    SelectedMap,
    //GameView
    Resume,
    Restart,
    Menu,
    Left,
    Right,
    Brake,
    Pause,
    Full,
}
