/// <summary>
/// Adds nothing to ViewMono.
/// </summary>
public class MenuView : ViewMono
{
}
