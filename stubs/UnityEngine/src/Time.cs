// Stand-in for the Unity engine's Time, Screen, Debug and Application (not the engine): only what this project calls.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Advanced by EngineLoop.Frame.
    /// </summary>
    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; private set; }

        internal static void Advance(float deltaSeconds)
        {
            unscaledDeltaTime = deltaSeconds;
            deltaTime = deltaSeconds * timeScale;
            time += deltaTime;
            frameCount++;
        }
    }

    public static class Screen
    {
        // The game's design resolution.
        public static int width { get; private set; } = 1280;

        public static int height { get; private set; } = 720;

        /// <summary>
        /// The fullscreen argument is ignored and only the stored sizes change, whereas Unity also
        /// switches the window's full-screen mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        LinuxPlayer
    }

    public static class Application
    {
        /// <summary>
        /// A folder of its own under the user's local application data (or the temp folder).
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.GetTempPath();
                }
                string path = Path.Combine(root, "RiftWorlds");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows())
                {
                    return RuntimePlatform.WindowsPlayer;
                }
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>
        /// Always true here, whereas Unity gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying
        {
            get { return true; }
        }
    }
}
