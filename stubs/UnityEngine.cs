// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement, Social):
// only the members that the game's scripts call. The class Engine holds the host-side hooks of
// this stand-in (scene builder, time, Start calls); they are not part of Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The stand-in's own host hooks: the loaded scene's objects, scaled time and Invoke.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Component> unstarted = new List<Component>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static double scaledTime;

        /// <summary>Builds the named scene's objects; the host registers it.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>Moves real time on in steps of 0.1 s; scaled time follows Time.timeScale and
        /// due Invokes run.</summary>
        public static void Advance(float seconds)
        {
            for (double passed = 0; passed < seconds - 1e-6; passed += 0.1)
            {
                scaledTime += 0.1 * Time.timeScale;
                RunStarts();
                while (true)
                {
                    var due = invokes.Where(i => i.due <= scaledTime + 1e-6).OrderBy(i => i.due).FirstOrDefault();
                    if (due.target == null) break;
                    invokes.Remove(due);
                    if (!due.target.destroyed) Call(due.target, due.method);
                }
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float seconds)
        {
            invokes.Add((target, method, scaledTime + seconds));
        }

        internal static void Load()
        {
            foreach (var go in scene.ToList()) Object.Destroy(go);
            invokes.Clear();
            unstarted.Clear();
            SceneBuilder(SceneManagement.SceneManager.activeName);
            RunStarts();
        }

        /// <summary>Fills the new component's empty public GameObject, Material and component fields
        /// as a scene file would (a GameObject part starts hidden), then calls Awake.</summary>
        internal static void Added(Component c)
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(GameObject))
                {
                    var part = new GameObject(f.Name);
                    part.SetActive(false);
                    f.SetValue(c, part);
                }
                else if (f.FieldType == typeof(Material))
                    f.SetValue(c, new Material { name = f.Name });
                else if (typeof(Component).IsAssignableFrom(f.FieldType))
                    f.SetValue(c, c.gameObject.GetComponent(f.FieldType) ?? new GameObject(f.Name).AddComponent(f.FieldType));
            }
            Call(c, "Awake");
            unstarted.Add(c);
        }

        static void RunStarts()
        {
            foreach (var c in unstarted.ToList())
            {
                unstarted.Remove(c);
                Call(c, "Start");
            }
        }

        static void Call(Component c, string name)
        {
            for (var t = c.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(c, null); return; }
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            // This includes inactive objects, unlike Unity's FindObjectsOfType, which skips them.
            return Engine.scene.SelectMany(go => go.components.Cast<Object>().Prepend(go)).OfType<T>().ToArray();
        }

        public static void Destroy(Object obj)
        {
            // This takes effect at once, while Unity destroys at the end of the frame.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                Engine.scene.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1); } }

        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value) { colors[name] = value; }

        public Color GetColor(string name) { return colors[name]; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }

        /// <summary>
        /// This plays nothing, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public static class Resources
    {
        /// <summary>The game's art and sound are missing: a blank asset named after the path's
        /// last part.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            // This is never null, while Unity gives null for a path with no asset.
            return new T { name = path.Substring(path.LastIndexOf('/') + 1) };
        }
    }

    public static class Application
    {
        /// <summary>
        /// This prints the link instead of opening it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        public static void Quit() { Console.WriteLine("Application.Quit"); }
    }

    /// <summary>The platform's leaderboard and achievement service.</summary>
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Social.ReportScore " + score + " to " + board);
            // This always reports success.
            callback(true);
        }

        public static void ShowLeaderboardUI() { Console.WriteLine("Social.ShowLeaderboardUI"); }

        public static void ShowAchievementsUI() { Console.WriteLine("Social.ShowAchievementsUI"); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }

    public class Image : Behaviour { }

    public class Dropdown : Behaviour { public int value; }

    public class Slider : Behaviour { public float value; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        internal static string activeName;

        /// <summary>Destroys the loaded scene's objects and builds the named one.</summary>
        public static void LoadScene(string sceneName)
        {
            activeName = sceneName;
            Engine.Load();
        }

        public static Scene GetActiveScene() { return new Scene { name = activeName }; }
    }
}
