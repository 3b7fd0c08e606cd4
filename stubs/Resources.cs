// Stand-in for the Unity engine.
using System;
using System.IO;

namespace UnityEngine;

/// <summary>
/// Loads a text asset from the Resources folder beside the build.
/// </summary>
public static class Resources
{
    public static T Load<T>(string path) where T : Object
    {
        string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0];
        return new TextAsset { name = path, text = File.ReadAllText(file) } as T;
    }
}
