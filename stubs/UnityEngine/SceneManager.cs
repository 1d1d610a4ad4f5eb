// A stand-in for the Unity engine: the build's scenes, each a name and the code that creates its objects.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action create)> build = new List<(string name, Action create)>();
        static Scene active;
        static string pending;

        // The host registers the build's scenes in order
        public static void SetBuild(params (string name, Action create)[] scenes)
        {
            build.Clear();
            build.AddRange(scenes);
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        // Takes effect at the end of the frame
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            int index = build.FindIndex(s => s.name == pending);
            pending = null;
            objects.Clear();
            active = new Scene { name = build[index].name, buildIndex = index };
            build[index].create();
        }
    }
}
