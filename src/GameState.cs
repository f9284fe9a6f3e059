/// <summary>
/// Main game flow states; this file also declares GameStateWLT, indicator, input and map point
/// enums.
/// </summary>
public enum GameState
{
    HOME,
    CARSSELECT,
    PAUSE,
    OVER,
    PLAY,
    LEVEL,
}
public enum GameStateWLT
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER,
}
public enum IndicatorsOn
{
    Off, Right, Left, All
}
public enum InputType
{
    Mobile, Keyboard
}
public enum PointType
{
    Hide, Top, Free, BombBreak, PlayerPos, Medical
}
