// Stand-in for the Unity engine (not Unity's code): the engine's static services the scripts use.
// There is no device, browser or renderer here: the host shows what would be shown.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Each frame is a fixed step of 1/60 s, times timeScale.</summary>
    public static class Time
    {
        internal const float step = 1f / 60;
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>The host sets the touches for a frame.</summary>
    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public enum TouchPhase { Moved }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>Saved values, kept in memory for the run; a key never set reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.GetValueOrDefault(key) is float value ? value : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum LogType { Log }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>Raised by Quit; the host ends on it.</summary>
        public static event Action quitting;

        /// <summary>The last page OpenURL asked for, for the host to show.</summary>
        public static string openedURL;

        public static int loadedLevel => SceneManager.loadedIndex;
        public static string loadedLevelName => SceneManager.loadedName;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);

        public static void OpenURL(string url) => openedURL = url;

        public static void Quit() => quitting?.Invoke();

        internal static void Log(object message) => logMessageReceived?.Invoke(message.ToString(), "", LogType.Log);
    }

    /// <summary>Keeps what was drawn in the last frame.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static readonly List<Vector3> spheres = new List<Vector3>();
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();

        public static void DrawSphere(Vector3 center, float radius) => spheres.Add(center);
        public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to));
    }
}
