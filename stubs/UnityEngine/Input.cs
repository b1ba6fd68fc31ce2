// Stand-in for UnityEngine.Input (Unity isn't on this machine): no mouse or touches; input comes through the host's commands.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition => Vector3.zero;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => default(Touch);
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
