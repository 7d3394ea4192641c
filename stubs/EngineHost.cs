// Stand-in for the Unity engine: the host's side of it. A host (example/, tests/) registers a
// builder per build index, starts the game at a scene and steps frames on simulated time.
using System;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Seconds of simulated time one frame takes.</summary>
        public static float FrameTime = 1f / 30f;

        /// <summary>The builder runs when that build index is loaded; it creates the scene's
        /// objects and sets their fields, as the scene file would.</summary>
        public static void RegisterScene(int buildIndex, Action build)
        {
            Runtime.Scenes[buildIndex] = build ?? throw new ArgumentNullException(nameof(build));
        }

        /// <summary>Launches the game at a scene, as the app starting: PlayerPrefs are read back
        /// from their file, and the scene is loaded at once.</summary>
        public static void Start(int buildIndex)
        {
            Runtime.Reset(false);   // whatever an earlier run left (without Shutdown) goes, as if killed
            PlayerPrefs.LoadFromFile();
            Runtime.LoadNow(buildIndex, true);
            Runtime.DrainLoads();
        }

        /// <summary>Runs frames.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Runtime.RunFrame();
        }

        /// <summary>Runs frames until that much simulated time has passed.</summary>
        public static void RunSeconds(float seconds)
        {
            if (FrameTime <= 0f) throw new InvalidOperationException("FrameTime must be positive");
            Step((int)Math.Ceiling(seconds / FrameTime - 1e-4));
        }

        /// <summary>A click on a UI button: its onClick runs only while the button is active in the
        /// hierarchy, enabled and interactable.</summary>
        public static void Click(UI.Button button)
        {
            if (button.gameObject.activeInHierarchy && button.enabled && button.interactable) button.onClick.Invoke();
        }

        /// <summary>Quits the app: OnApplicationQuit is sent, PlayerPrefs are saved, every object is
        /// destroyed, time restarts.</summary>
        public static void Shutdown()
        {
            Runtime.Quit();
            Runtime.Reset(true);    // OnDisable/OnDestroy run, as on quitting
            PlayerPrefs.Save();
        }
    }
}
