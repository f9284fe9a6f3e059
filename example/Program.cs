// The start: it stands in for the Unity player. It builds the scenes that the engine's scene files
// would hold, loads "Garage", raises the buttons' events read from standard input and prints every
// shown panel after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Stands in for the Unity player and drives the game from lines typed on standard input.
/// </summary>
public static class Program
{
    /// <summary>Registers the "Garage" scene and the race scenes (any other name) with the engine.</summary>
    public static void RegisterScenes()
    {
        // Engine.Load calls this on every LoadScene, after the previous scene's objects are
        // destroyed.
        Engine.SceneBuilder = BuildScene;
    }

    static void BuildScene(string scene)
    {
        // Awake runs inside AddComponent, so these managers exist before any view's or presenter's
        // Awake.
        new GameObject("GameMgr").AddComponent<GameMgr>();
        new GameObject("SoundManager").AddComponent<SoundManager>();
        new GameObject("UIAnimation").AddComponent<UIAnimation>();
        if (scene == "Garage")
        {
            Pair<MenuView, MenuViewPresenter>("Menu");
            Pair<CarsView, CarsViewPresenter>("Cars");
            Pair<MapView, MapViewPresenter>("Map");
            Pair<ShopView, ShopViewPresenter>("Shop");
            Pair<SetView, SetViewPresenter>("Set");
            Pair<ShareView, ShareViewPresenter>("Share");
            Pair<TipView, TipViewPresenter>("Tip");
            Pair<PopularizeView, PopularizeViewPresenter>("Popularize");
        }
        else
        {
            new GameObject("RCC_Camera").AddComponent<RCC_Camera>();
            // Only Game and GameInfo start shown in a race; the other panels wait for their
            // presenters.
            Pair<GameView, GameViewPresenter>("Game").ui.SetActive(true);
            Pair<GameInfoView, GameInfoViewPresenter>("GameInfo").ui.SetActive(true);
            Pair<PauseView, PauseViewPresenter>("Pause");
            Pair<OverView, OverViewPresenter>("Over");
            Pair<TipView, TipViewPresenter>("Tip");
        }
    }

    static TView Pair<TView, TPresenter>(string name) where TView : ViewMono where TPresenter : MonoBehaviour
    {
        GameObject go = new GameObject(name);
        // The view is added before its presenter, so the view's Awake runs first.
        TView view = go.AddComponent<TView>();
        go.AddComponent<TPresenter>();
        return view;
    }

    public static void Main()
    {
        RegisterScenes();
        SceneManager.LoadScene("Garage");
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // Invoke wraps a thrown exception in TargetInvocationException, so the inner one
                // is printed.
                Console.WriteLine("error: " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            }
            Print();
        }
    }

    /// <summary>
    /// "wait seconds" advances time; "View ViewEvent [payload]" clicks a view's button;
    /// "Name method [args]" calls a public method of a view or presenter of the scene.
    /// </summary>
    static void Run(string[] words)
    {
        if (words[0] == "wait")
        {
            Engine.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        MonoBehaviour target = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == words[0]);
        if (target == null)
            throw new ArgumentException("no " + words[0] + " in this scene");
        ViewEvent ve;
        // Enum.TryParse also takes a number such as "3" as a ViewEvent, so a word starting with a
        // digit is never an event.
        if (target is ViewMono && !char.IsDigit(words[1][0]) && Enum.TryParse(words[1], out ve))
        {
            ((ViewMono)target).SendViewEvent(ve, words.Length > 2 ? Payload(words[2]) : null);
            return;
        }
        string[] values = words.Skip(2).ToArray();
        // An overload whose parameter count matches the given values comes first; otherwise any
        // overload with that name is used.
        MethodInfo method = target.GetType().GetMethods().Where(m => m.Name == words[1])
            .OrderBy(m => m.GetParameters().Length == values.Length ? 0 : 1).FirstOrDefault();
        if (method == null)
            throw new ArgumentException(words[0] + " has no " + words[1]);
        method.Invoke(target, Arguments(method.GetParameters(), values));
    }

    /// <summary>A single class parameter, such as OverArgs, takes the values in its fields' order.</summary>
    static object[] Arguments(ParameterInfo[] parameters, string[] values)
    {
        Type type = parameters.Length == 1 ? parameters[0].ParameterType : null;
        if (type != null && type.IsClass && type != typeof(string))
        {
            object args = Activator.CreateInstance(type);
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < values.Length; i++)
                fields[i].SetValue(args, Convert.ChangeType(Payload(values[i]), fields[i].FieldType));
            return new[] { args };
        }
        // Fewer values than parameters throws IndexOutOfRangeException, which Main prints as an
        // error.
        return parameters.Select((p, i) => Convert.ChangeType(Payload(values[i]), p.ParameterType)).ToArray();
    }

    /// <summary>true/false, an int, a float (with a dot), a colour r,g,b, or the word itself.</summary>
    static object Payload(string word)
    {
        bool b;
        int i;
        // The order matters: "3" becomes an int, not a float, and "0,0,1" becomes a colour before
        // the dot test is reached.
        if (bool.TryParse(word, out b))
            return b;
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            return i;
        if (word.Contains(','))
        {
            float[] c = word.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            // A colour needs at least three parts, and alpha is always 1; for example, "1,0,0" is
            // red.
            return new Color(c[0], c[1], c[2]);
        }
        if (word.Contains('.'))
            return float.Parse(word, CultureInfo.InvariantCulture);
        return word;
    }

    static void Print()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        // FindObjectsOfType also returns hidden views here, so only active panels are printed.
        foreach (ViewMono view in UnityEngine.Object.FindObjectsOfType<ViewMono>().Where(v => v.ui.activeSelf))
        {
            Console.WriteLine("  " + view.GetType().Name);
            // DeclaredOnly leaves out fields inherited from ViewMono.
            foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                Console.WriteLine("    " + field.Name + ": " + Shown(field.GetValue(view)));
        }
    }

    static string Shown(object value)
    {
        if (value is Text)
            return ((Text)value).text.Replace("\n", " | ");
        if (value is Dropdown)
            return ((Dropdown)value).value.ToString();
        if (value is Slider)
            return ((Slider)value).value.ToString(CultureInfo.InvariantCulture);
        GameObject go = value is Component ? ((Component)value).gameObject : value as GameObject;
        // A null field prints as an empty value.
        return go == null ? "" : go.activeSelf ? "active" : "inactive";
    }
}
