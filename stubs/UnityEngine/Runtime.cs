// Stand-in for the Unity engine, not Unity's code: time, input, saved preferences, scenes, the
// application and the log, as the game's scripts call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        // 0 freezes scaled time, Invoke and WaitForSeconds; Update still runs.
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { A, C, Escape }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>(), was = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseHeld, mouseWas;

        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }

        internal static string Name(string key) => key.ToLowerInvariant();

        public static bool GetKey(string name) => held.Contains(Name(name));
        public static bool GetKeyDown(string name) => held.Contains(Name(name)) && !was.Contains(Name(name));
        public static bool GetKeyUp(string name) => !held.Contains(Name(name)) && was.Contains(Name(name));
        public static bool GetKey(KeyCode key) => GetKey(key.ToString());
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString());

        /// <summary>
        /// An axis with no value reads 0 here, whereas Unity throws for an axis name that isn't set
        /// up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;

        // Fire1 is the left mouse button.
        public static bool GetButton(string buttonName) => buttonName == "Fire1" && mouseHeld;

        /// <summary>
        /// Only button 0 exists in this stub, whereas Unity also reports the right and middle
        /// buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !mouseWas;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && mouseWas;
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        // A key read as another type than it was saved returns the default, as in Unity.
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void Save() => Host.SavePrefs();
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; }
        public static int loadedLevel => Host.active;
        public static string loadedLevelName => Host.SceneName;

        public static void LoadLevel(string name) => Host.Request(Host.Index(name));
        public static void LoadLevel(int index) => Host.Request(index);
        public static AsyncOperation LoadLevelAsync(string levelName) => Host.LoadAsync(Host.Index(levelName));

        public static void Quit()
        {
            Host.Output("[quit]");
            Host.QuitRequested = true;
        }

        public static void OpenURL(string url) => Host.Output("[url] " + url);
    }

    public class AsyncOperation
    {
        internal int scene, frames;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine { }

    public static class Screen
    {
        /// <summary>
        /// This stub fixes the size at 1280 by 720, whereas Unity reports the real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Output(message?.ToString() ?? "Null");

        internal static void LogError(string message) => Host.Output("[error] " + message);
    }

    public static class GUI
    {
        /// <summary>
        /// This stub ignores the rectangle and matches the press by text alone, whereas Unity tests
        /// the click against the rectangle.
        /// </summary>
        public static bool Button(Rect position, string text) => Host.GuiPressed(text);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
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
        public static int sceneCountInBuildSettings => Host.SceneCount;
        public static Scene GetActiveScene() => new Scene { name = Host.SceneName, buildIndex = Host.active };
        public static void LoadScene(string sceneName) => Host.Request(Host.Index(sceneName));
    }
}

namespace UnityEngine.SocialPlatforms
{
    // Named only in a using line of the game's scripts.
    public interface ISocialPlatform { }
}

namespace UnityEngine.Advertisements
{
    // Named only in a using line of the game's scripts.
    public static class Advertisement { }
}
