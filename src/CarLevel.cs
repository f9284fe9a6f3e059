/// <summary>
/// Car tiers C, B, A and S, plus an AnyCar value.
/// </summary>
public enum CarLevel
{
    C, B, A, S,AnyCar
}
