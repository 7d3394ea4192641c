// Stand-in for the Unity engine: Application (level loading), Time, Input, Screen, Debug and the
// other static services the game calls.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

    public enum ScreenOrientation { AutoRotation, Portrait }

    public static class Application
    {
        public static int loadedLevel { get { return Runtime.LoadedLevel; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        /// <summary>Loads at the end of the current frame, or at once when no frame is running.</summary>
        public static void LoadLevel(int index) { Runtime.RequestLoad(index); }

        /// <summary>The level loads at the end of the current frame (the next one when called
        /// between frames); the operation is done from then on.</summary>
        public static AsyncOperation LoadLevelAsync(int index) { return Runtime.RequestLoadAsync(index); }
    }

    /// <summary>Simulated time: each frame lasts EngineHost.FrameTime.</summary>
    public static class Time
    {
        public static float time { get { return (float)Runtime.Now; } }
        public static float deltaTime { get { return EngineHost.FrameTime; } }
        public static float smoothDeltaTime { get { return EngineHost.FrameTime; } }
        public static float fixedDeltaTime { get { return EngineHost.FrameTime; } }
    }

    public static class Input
    {
        /// <summary>Set by the host, read by the game.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>No pointer device: the host delivers OnMouseDown/Drag/Up itself.</summary>
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; }
    }

    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1f;
    }

    /// <summary>Only declared by the game (MicControlC); never used.</summary>
    public sealed class Microphone { }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("[error] " + message); }
        internal static void LogException(Exception e) { Console.WriteLine("[exception] " + e); }
    }
}
