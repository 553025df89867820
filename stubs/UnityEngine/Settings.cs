// Stand-in for Unity's device and player settings (Input, Screen, Application, RenderSettings,
// SplashScreen, PlayerPrefs). The host sets the input and reads back what the scripts set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        // A touch held at mousePosition (set by the host).
        public static bool mouseHeld;
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }
    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
        public static int sleepTimeout;
        public static bool fullScreen;
        public static FullScreenMode fullScreenMode;
        public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortrait, autorotateToPortraitUpsideDown;
        public static ScreenOrientation orientation;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate = 60;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    // Kept in a text file named by the PLAYERPREFS environment variable, else playerprefs.txt in
    // the working directory; read at first use, written by Save.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> data;
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

        static Dictionary<string, int> Data()
        {
            if (data != null) return data;
            data = new Dictionary<string, int>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    int tab = line.LastIndexOf('\t');
                    if (tab > 0) data[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
                }
            return data;
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Data().TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Data()[key] = value;
        public static bool HasKey(string key) => Data().ContainsKey(key);
        public static void Save() => File.WriteAllLines(FilePath, Data().Select(kv => kv.Key + "\t" + kv.Value));
    }
}

namespace UnityEngine.Rendering
{
    public static class SplashScreen
    {
        // The splash shows during the first second of frames.
        public static bool isFinished => Engine.realTime >= 1f;
    }
}
