/// <summary>
/// Named vehicle handling presets, from Simulator to Fun, plus Custom.
/// </summary>
public enum BehaviorType
{
    Simulator, Racing, SemiArcade, Drift, Fun, Custom
}
