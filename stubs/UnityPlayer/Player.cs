// Stand-in for Unity's player executable: it builds the first scene that UMain expects and runs the player loop.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public static class Player
    {
        /// The first scene: the main camera, the UI root with its layers and log button, and the object carrying UMain.
        public static UMain BuildFirstScene()
        {
            GameObject cam = new GameObject("Main Camera", typeof(Camera));
            cam.tag = "MainCamera";
            // A Canvas makes its transform a RectTransform: the children go under the new one.
            Transform canvas = Child(Child(null, "URoot"), "Canvas").gameObject.AddComponent<Canvas>().transform;
            Child(canvas, "LowLayer");
            Child(Child(canvas, "logger"), "switch").gameObject.AddComponent<Button>();
            return new GameObject("Main").AddComponent<UMain>();
        }

        static Transform Child(Transform parent, string name)
        {
            Transform t = new GameObject(name).transform;
            t.SetParent(parent, false);
            return t;
        }

        /// Usage: UnityPlayer [--data DIR] [--persistent DIR] [--seconds N]
        public static int Main(string[] args)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            string data = Path.GetFullPath(Path.Combine(root, "../../../../StreamingAssets"));
            string persistent = Path.Combine(Path.GetTempPath(), "UnityPlayer", "persistent");
            float seconds = 30f;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = Path.GetFullPath(args[i + 1]); break;
                    case "--persistent": persistent = Path.GetFullPath(args[i + 1]); break;
                    case "--seconds": seconds = float.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    default:
                        Console.Error.WriteLine("usage: UnityPlayer [--data DIR] [--persistent DIR] [--seconds N]");
                        return 2;
                }
            }
            Application.streamingAssetsPath = data;
            // As in Unity's player, the data folder holds the streaming assets (and Resources).
            Application.dataPath = Path.GetFullPath(Path.Combine(data, ".."));
            Application.persistentDataPath = persistent;
            Directory.CreateDirectory(persistent);
            Console.WriteLine("player: data {0}, persistent {1}, {2} s", data, persistent, seconds);

            BuildFirstScene();
            PlayerLoop.paced = true;
            PlayerLoop.Run(seconds);
            Console.WriteLine("player: quit after {0:F1} s, {1} frames", Time.unscaledTime, Time.frameCount);
            return 0;
        }
    }
}
