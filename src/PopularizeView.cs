/// <summary>
/// Adds nothing to ViewMono.
/// </summary>
public class PopularizeView : ViewMono
{
}
