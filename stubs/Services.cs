// Stand-in for the Unity engine's services (Debug, PlayerPrefs in memory, Application, Time,
// WaitForSeconds, AsyncOperation, SceneManager): only the members the scripts use. What the
// device would do (open a url, load a scene) is written as a line to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static float GetFloat(string key)
        {
            return floats.TryGetValue(key, out float value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }
    }

    public static class Application
    {
        /// <summary>The app identifier, as the player settings give it.</summary>
        public static string identifier = "com.example.bussimulator";

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static AsyncOperation loading;
        static int loadingIndex;

        /// <summary>Clears the current scene's objects; the scene itself is the engine's.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.scene.Clear();
            Engine.invokes.Clear();
            loading = null;
            Console.WriteLine("Loaded scene " + sceneBuildIndex);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            loading = new AsyncOperation();
            loadingIndex = sceneBuildIndex;
            return loading;
        }

        /// <summary>Each frame the progress rises by 0.3 to 0.9; the frame after, the scene loads.</summary>
        internal static void Step()
        {
            if (loading == null) return;
            if (loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                return;
            }
            loading.isDone = true;
            LoadScene(loadingIndex);
        }
    }
}
