// Stand-in for the PreviewLabs.PlayerPrefs engine add-on: an in-memory store of the colours that
// the game keeps.
using System.Collections.Generic;
using UnityEngine;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public static void SetColor(string key, Color value) { colors[key] = value; }

        public static Color GetColor(string key, Color defaultValue)
        {
            Color value;
            return colors.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}
