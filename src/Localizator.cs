using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts, read from Resources/Localization: one "key=text" a line.
/// </summary>
public static class Localizator
{
    private static Dictionary<string, string> texts = new Dictionary<string, string>();

    public static void Initialize()
    {
        texts.Clear();
        foreach (string line in Resources.Load<TextAsset>("Localization").text.Split('\n'))
        {
            string[] pair = line.Trim().Split('=', 2);
            if (pair.Length == 2)
            {
                texts[pair[0]] = pair[1];
            }
        }
    }

    /// <summary>
    /// Returns the key itself where there is no text for it.
    /// </summary>
    public static string GetText(string key)
    {
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
