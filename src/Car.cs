using UnityEngine;

public class Car
{
    public int id;
    public Color color;
    public bool Locked;
    /// <summary>True when the price and upgrades are paid in coins, false for tickets.</summary>
    public bool CoinsOrDia;
    public int price;
    public CarLevel carLevel;
    public int SpeedLevel, BrakeLevel, FuelLevel, AccLevel;
}
