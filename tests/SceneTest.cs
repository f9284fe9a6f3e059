/*
 * Gives every test class its start: clear the shared manager singletons and time scale, register
 * the scenes and load one. Helpers then find the single view of a type, send it events, tell
 * whether it is shown, read the tip text and capture console output. Tests run one at a time
 * because this state is static.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a new player and loads its scene as the example does.</summary>
public abstract class SceneTest
{
    protected SceneTest(string scene = "Garage")
    {
        // Sets the private static instance field of the four managers to null so no manager from
        // an earlier test stays referenced.
        foreach (Type t in new[] { typeof(PlayerManager), typeof(CarManager), typeof(MapManager), typeof(SetManager) })
            t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // A pause in an earlier test may have left the time scale at 0.
        Time.timeScale = 1;
        Program.RegisterScenes();
        SceneManager.LoadScene(scene);
    }

    protected static Player Player { get { return PlayerManager.Instance.player; } }
    protected static Car CurrentCar { get { return CarManager.Instance.currentCar; } }

    protected static T View<T>() where T : ViewMono
    {
        // Single throws unless exactly one view of the type exists in the scene.
        return UnityEngine.Object.FindObjectsOfType<T>().Single();
    }

    protected static bool Shown<T>() where T : ViewMono
    {
        return View<T>().ui.activeSelf;
    }

    protected static void Click<T>(ViewEvent ve, object o = null) where T : ViewMono
    {
        View<T>().SendViewEvent(ve, o);
    }

    protected static string Tip { get { return Shown<TipView>() ? View<TipView>().txtTip.text : null; } }

    /// <summary>
    /// Swaps Console.Out for a StringWriter while the action runs, and restores it in finally even
    /// when the action throws.
    /// </summary>
    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }
}
