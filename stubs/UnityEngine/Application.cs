// A plain stand-in for the engine's application, time and input, not the engine: only what the scripts call.
namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The scene is swapped at the start of the next frame.
        public static void LoadLevel(string name) => LoadLevel(Host.IndexOf(name));
        public static void LoadLevel(int index) => Host.pendingLevel = index;

        // Stands in for the system browser: writes the address on the console.
        public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static int pressed = -1;

        public static bool GetMouseButtonDown(int button) => pressed == button;
    }
}
