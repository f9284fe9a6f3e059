using System.Collections.Generic;
using UnityEngine;

public class CarManager
{
    static CarManager instance;
    /// <summary>
    /// Created on first use, and reading GameData.cars then.
    /// </summary>
    public static CarManager Instance { get { return instance ?? (instance = new CarManager()); } }

    public List<Car> cars = new List<Car>();
    public Car currentCar;
    /// <summary>The colour shown on the model, which ApplyColor keeps.</summary>
    public Color currentColor;

    CarManager()
    {
        // Row layout: price, a coins-or-tickets flag, class, locked; the colour comes from prefs,
        // white if none is saved.
        for (int id = 0; id < GameData.cars.Length; id++)
        {
            object[] row = GameData.cars[id];
            cars.Add(new Car
            {
                id = id,
                price = (int)row[0],
                CoinsOrDia = (bool)row[1],
                carLevel = (CarLevel)row[2],
                Locked = (bool)row[3],
                color = PreviewLabs.PlayerPrefs.GetColor("STR_COLOR" + id, Color.white),
            });
        }
        currentCar = cars[0];
        currentColor = currentCar.color;
    }

    public Car GetNextCar()
    {
        // Wraps round from the last car to the first.
        currentCar = cars[(cars.IndexOf(currentCar) + 1) % cars.Count];
        return currentCar;
    }

    public Car GetPreCar()
    {
        // Adding Count keeps the index non-negative: from car 0 of 4, (0+4-1)%4 = 3.
        currentCar = cars[(cars.IndexOf(currentCar) + cars.Count - 1) % cars.Count];
        return currentCar;
    }
}
