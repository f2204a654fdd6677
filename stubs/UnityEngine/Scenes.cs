// Stand-in for Unity: scenes and Resources. The host (example/) adds a builder for each scene, in build order,
// and the prefabs that Resources.Load finds; a load takes effect at the end of the frame. GameObjects made
// before the first scene loads, and their children, are prefabs: outside any scene, with no lifecycle calls.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static void Add(string path, Object asset) { assets[path] = asset; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static int loaded = -1;
        static int pending = -1;

        public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }
        public static void LoadScene(string sceneName) { pending = scenes.FindIndex(s => s.name == sceneName); }

        public static Scene GetActiveScene() { return new Scene { name = scenes[loaded].name, buildIndex = loaded }; }

        internal static void Reset()
        {
            scenes.Clear();
            loaded = pending = -1;
        }

        internal static void LoadPending()
        {
            if (pending < 0) return;
            foreach (GameObject go in Engine.objects.ToArray())
                if (!go.prefab && go.transform.parent == null) Engine.DestroyNow(go);
            loaded = pending;
            pending = -1;
            scenes[loaded].build();
        }
    }
}
