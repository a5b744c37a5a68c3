// The engine stand-in's UI text and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Scene builders by name, filled by the example
        public static Dictionary<string, Action> scenes = new();

        public static void LoadScene(string name)
        {
            if (scenes.TryGetValue(name, out var build))
            {
                GameObject.scene.Clear();
                build();
            }
        }
    }
}
