// Stand-in for Unity's UnityEngine.Application: the paths are settings of the player.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android = 11,
        LinuxPlayer = 13
    }

    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static bool s_QuitRequested;
        static LogCallback s_LogCallback;

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// Settable here, and it defaults to a folder under the temp path; Unity's is read-only and
        /// set by the platform.
        /// </summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityPlayer", "persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Environment.CurrentDirectory, "StreamingAssets");
        public static string dataPath { get; set; } = Environment.CurrentDirectory;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string version { get; set; } = "1.0";
        public static string bundleIdentifier { get; set; } = "com.game.ball";

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Only sets a flag; Unity's Quit closes the player, and is ignored in the editor.
        /// </summary>
        public static void Quit() { s_QuitRequested = true; }

        /// Nothing is drawn, so the shot is a blank PNG of the screen's size; a relative path is
        /// under the persistent data folder.
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, Images.Encode(Screen.width, Screen.height, new Color32[Screen.width * Screen.height]));
        }

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

        internal static void CallLogCallbacks(string message, string stackTrace, LogType type)
        {
            if (s_LogCallback != null) s_LogCallback(message, stackTrace, type);
            if (logMessageReceived != null) logMessageReceived(message, stackTrace, type);
        }
    }
}
