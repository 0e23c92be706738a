// Stand-in for Unity's static services: Time, PlayerPrefs, Input (a device: the host sets its state),
// Screen, Application, QualitySettings, AudioListener, Handheld and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        /// <summary>Real seconds one frame of the host lasts.</summary>
        public static float frameStep = 0.02f;

        internal static void Advance()
        {
            frameCount++;
            deltaTime = frameStep * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = 0; frameCount = 0; timeScale = 1; deltaTime = fixedDeltaTime = frameStep = 0.02f; }
    }

    public static class PlayerPrefs
    {
        // In memory and typed: a key read as another type than it was written answers the default.
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static IReadOnlyDictionary<string, object> All => values;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void DeleteAll() => values.Clear();
    }

    public enum KeyCode { None, Escape, Menu, C, F, R }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public static class Input
    {
        // The device's state, set by the host: held lasts until released, pressed lasts one frame.
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysPressed = new HashSet<KeyCode>();
        public static readonly HashSet<string> buttonsHeld = new HashSet<string>(), buttonsPressed = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 acceleration;
        public static DeviceOrientation deviceOrientation;

        public static bool GetKey(KeyCode key) => keysHeld.Contains(key) || keysPressed.Contains(key);
        public static bool GetKey(string name) => GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
        public static bool GetKeyDown(KeyCode key) => keysPressed.Contains(key);
        public static bool GetButton(string name) => buttonsHeld.Contains(name) || buttonsPressed.Contains(name);
        public static bool GetButtonDown(string name) => buttonsPressed.Contains(name);
        /// <summary>
        /// In this stub an axis the host never set reads 0. Unity throws an ArgumentException for
        /// an axis that is not set up in the input manager.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0f;

        internal static void EndFrame() { keysPressed.Clear(); buttonsPressed.Clear(); }
        internal static void Reset()
        {
            keysHeld.Clear(); keysPressed.Clear(); buttonsHeld.Clear(); buttonsPressed.Clear(); axes.Clear();
            acceleration = Vector3.zero; deviceOrientation = DeviceOrientation.Unknown;
        }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static int sleepTimeout;
        internal static void Reset() { width = 800; height = 480; sleepTimeout = 0; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        /// <summary>What the game asked of the platform: the URLs opened and whether it quit.</summary>
        public static readonly List<string> urlsOpened = new List<string>();
        public static bool quitRequested { get; private set; }

        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < Engine.Levels.Count) LoadLevel(Engine.Levels[index]);
            else Debug.LogError("Level '" + index + "' couldn't be loaded because it has not been added to the build settings.");
        }
        public static void OpenURL(string url) => urlsOpened.Add(url);
        /// <summary>
        /// This stub only sets a flag, while Unity shuts the player down.
        /// </summary>
        public static void Quit() => quitRequested = true;
        internal static void Reset() { loadedLevelName = ""; loadedLevel = 0; urlsOpened.Clear(); quitRequested = false; }
    }

    public static class QualitySettings
    {
        public static int currentLevel { get; private set; } = 1;
        /// <summary>
        /// This stub ignores the second argument and keeps only the index. Unity also uses it to
        /// decide whether expensive changes such as anti-aliasing are applied.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => currentLevel = index;
        internal static void Reset() => currentLevel = 1;
    }

    public static class AudioListener { public static float volume = 1f; }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

    public static class Handheld
    {
        public static bool activityIndicatorShown { get; private set; }
        /// <summary>
        /// This stub drops the style, while Unity keeps it for the indicator that
        /// StartActivityIndicator shows.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() => activityIndicatorShown = true;
    }

    public static class Debug
    {
        public static bool isDebugBuild;
        public static void Log(object message) => Engine.Log.Add(message?.ToString());
        public static void LogError(object message) => Engine.Log.Add("Error: " + message);
        public static void LogException(Exception e) => Engine.Log.Add("Exception: " + e);
    }
}
