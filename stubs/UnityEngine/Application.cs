// Stand-in for UnityEngine.Application (Unity isn't on this machine): a Windows desktop build whose folders the host sets through EngineLoop.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static string identifier { get; set; } = "com.game.client";
        public static string version { get; set; } = "1.0.0";
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string persistentDataPath => EngineLoop.PersistentRoot ?? Path.Combine(Path.GetTempPath(), "game-persistent");
        public static string streamingAssetsPath => EngineLoop.StreamingRoot ?? EngineLoop.AssetsRoot;
        public static string dataPath => EngineLoop.DataRoot ?? EngineLoop.AssetsRoot;

        // Set by Quit, for the host to end its frame loop.
        public static bool QuitRequested { get; private set; }

        public static void Quit() { Quit(0); }
        public static void Quit(int exitCode)
        {
            QuitRequested = true;
        }

        // No browser here: the address is only logged.
        public static void OpenURL(string url) { Debug.Log("[OpenURL] " + url); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
