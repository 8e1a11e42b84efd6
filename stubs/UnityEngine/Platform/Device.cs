// Stand-in for Unity's screen, device and network information: settings of the player, read back.
using System;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class Screen
    {
        /// <summary>
        /// Settable here and set to 1280 by 720 at start, while in Unity width and height are
        /// read-only and give the real window size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum DeviceType
    {
        Desktop = 3
    }

    public sealed class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get; set; } = "UnityPlayer stand-in";
        public static DeviceType deviceType { get; set; } = DeviceType.Desktop;
        /// <summary>
        /// A new id each run, unlike Unity, whose id stays the same for a device.
        /// </summary>
        public static string deviceUniqueIdentifier { get; set; } = Guid.NewGuid().ToString("N");
        public static string processorType { get; set; } = "x86_64";
        public static int systemMemorySize { get; set; } = 4096;
        public static string graphicsDeviceName { get; set; } = "none";
        public static string graphicsDeviceVersion { get; set; } = "none";
        public static int graphicsMemorySize { get; set; } = 512;
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public struct NetworkPlayer
    {
        /// This machine's first IPv4 address, or empty when it has none.
        public string ipAddress
        {
            get
            {
                try
                {
                    foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (a.AddressFamily == AddressFamily.InterNetwork) return a.ToString();
                    }
                }
                catch (SocketException)
                {
                }
                return string.Empty;
            }
        }
    }

    public sealed class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public sealed class Handheld
    {
        public static void Vibrate() { }
    }

    public sealed class Caching
    {
        public static bool CleanCache() { return true; }
    }
}
