// Stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Saved settings, kept in memory for as long as the process runs.
/// </summary>
public static class PlayerPrefs
{
    private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

    public static bool HasKey(string key) { return values.ContainsKey(key); }

    public static string GetString(string key) { return values[key]; }

    public static void SetString(string key, string value) { values[key] = value; }

    public static void DeleteAll() { values.Clear(); }
}
