// Stand-in for the Unity engine, written for this project (not Unity's code): time, input, screen,
// application, saved settings and logging, as far as the game's scripts use them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { None, Escape }

    // What is pressed counts only in the frame of the press or release.
    public static class Input
    {
        internal static bool down, up;
        internal static KeyCode key;

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode code) => code != KeyCode.None && code == key;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 480;
        public static int height { get; internal set; } = 800;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate { get; set; }

        public static NetworkReachability internetReachability =>
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.OperationalStatus == OperationalStatus.Up)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        public static void LoadLevel(int index) => Player.pendingLevel = index;

        public static void Quit()
        {
            Player.Quitting = true;
            Player.Log("application quit");
        }

        // No browser here: the address is printed.
        public static void OpenURL(string url) => Player.Log("open url " + url);
    }

    // Kept in a file in the working folder, so that the settings survive a restart.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out var old) && old == value) return;
            Values[key] = value;
            File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FileName);
        }
    }

    public static class Resources
    {
        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        public static void LogError(object message) => Player.Log("error: " + message);
    }
}
