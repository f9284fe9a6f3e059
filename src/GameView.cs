/// <summary>
/// Adds nothing to ViewMono; a race scene builds it shown.
/// </summary>
public class GameView : ViewMono
{
}
