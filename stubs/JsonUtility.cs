// Stand-in for the Unity engine.
using System.Text.Json;

namespace UnityEngine;

/// <summary>
/// JSON of the public properties, handed on to System.Text.Json.
/// </summary>
public static class JsonUtility
{
    public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType()); }

    public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json); }
}
