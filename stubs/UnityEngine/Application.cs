// Stand-in for Unity's engine (UnityEngine.Application, Screen, Input, KeyCode, Debug): the data
// folder, Quit and OpenURL, the keys down in the current frame, and the log.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        // UNITY_PERSISTENT_DATA_PATH, else "data" under the current directory; read each time.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Directory.GetCurrentDirectory(), "data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }

        public static int width
        {
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }

    public enum KeyCode
    {
        Tab = 9,
        Escape = 27,
        RightShift = 303,
        LeftShift = 304,
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    // Log and LogWarning write only when UNITY_LOG is set; errors and exceptions always, to stderr.
    public static class Debug
    {
        public static void Log(object message)
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_LOG")))
                Console.Error.WriteLine(message);
        }

        internal static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception.GetType().Name + ": " + exception.Message + Environment.NewLine + exception.StackTrace);
        }
    }
}
