// Stand-in for UnityEngine's assets, logging and plain components (Resources, TextAsset, AudioClip,
// AudioSource, Camera, Collider, Debug, Application). Resources reads text files from the Resources
// folder beside the running assembly; nothing is rendered or heard.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The text file Resources/path.* as a TextAsset; null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(full);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*") : new string[0];
            if (files.Length == 0)
            {
                return null;
            }
            return new TextAsset { name = Path.GetFileName(full), text = File.ReadAllText(files[0]) };
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            // Load keeps nothing, so there is nothing to free.
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip;
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Log(object message, LogType type)
        {
            string condition = message == null ? "Null" : message.ToString();
            Console.WriteLine(type + ": " + condition);
            if (logMessageReceived != null)
            {
                logMessageReceived(condition, Environment.StackTrace, type);
            }
        }
    }

    /// <summary>
    /// Writes to the console and raises Application.logMessageReceived.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Application.Log(message, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Application.Log(message, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Application.Log(message, LogType.Error);
        }
    }
}
