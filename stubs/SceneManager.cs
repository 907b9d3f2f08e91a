// Stands in for the Unity engine's scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

public static class SceneManager
{
    public static List<GameObject> objects = new();
    // The host's builder of a scene's objects.
    public static Action<string> sceneLoaded;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string name)
    {
        objects.Clear();
        active.name = name;
        // Rebuilds at once, unlike Unity, which finishes loading in the next frame.
        sceneLoaded(name);
    }
}
