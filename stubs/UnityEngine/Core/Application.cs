// Stand-in for the Unity engine: Application, Screen, QualitySettings and network reachability (plain working replacement, not the engine).
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3
    }

    public static class Application
    {
        internal static string dataFolder;
        internal static bool quitRequested;

        public static string persistentDataPath
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = DataFolder(null);
                }
                Directory.CreateDirectory(dataFolder);
                return dataFolder;
            }
        }

        // The given folder, else GAME_DATA, else ./userdata.
        internal static string DataFolder(string folder)
        {
            return Path.GetFullPath(folder ?? Environment.GetEnvironmentVariable("GAME_DATA") ?? "userdata");
        }

        public static NetworkReachability internetReachability
        {
            // Always a local network here, where Unity reports the device's actual connection.
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            // Only prints the URL, where Unity hands it to the system to open.
            Console.WriteLine("open URL " + url);
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            // Only sets a flag, where a Unity player closes the application.
            quitRequested = true;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;

        public static int height { get; private set; } = 720;

        internal static bool fullScreen;

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            SetResolution(1280, 720, false);
            orientation = ScreenOrientation.LandscapeLeft;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
