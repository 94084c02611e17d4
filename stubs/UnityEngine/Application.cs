// Stand-in for the Unity engine: the application, resources, input, time, random numbers and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName = "";
        public static string persistentDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>Set by Quit; the host leaves.</summary>
        public static bool quitRequested;

        /// <summary>Loads at the start of the next frame; an unknown name loads nothing.</summary>
        public static void LoadLevel(string name)
        {
            if (Engine.scenes.ContainsKey(name))
                Engine.pendingLoad = name;
            else
                Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded: it is not registered.");
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Resources
    {
        /// <summary>Asks the host's prefab function, matching the path without regard to case.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path.ToLowerInvariant();
            if (!Engine.templates.TryGetValue(key, out GameObject template))
                Engine.templates[key] = template = Engine.MakeTemplate(() => Engine.prefabs(key));
            return template;
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Input
    {
        static readonly HashSet<string> released = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButtonUp(string buttonName) { return released.Contains(buttonName); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

        /// <summary>The host releases a button for the next frame.</summary>
        public static void Release(string buttonName) { released.Add(buttonName); }
        /// <summary>The host holds an axis at a value for the next frame.</summary>
        public static void Hold(string axisName, float value) { axes[axisName] = value; }

        internal static void Clear()
        {
            released.Clear();
            axes.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        /// <summary>min inclusive, max exclusive; equal bounds give min, reversed ones (max, min].</summary>
        public static int Range(int min, int max)
        {
            if (max > min)
                return generator.Next(min, max);
            return max == min ? min : generator.Next(max + 1, min + 1);
        }

        public static float Range(float a, float b) { return a + (b - a) * (float)generator.NextDouble(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }
}
