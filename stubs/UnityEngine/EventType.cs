// Stand-in for UnityEngine.EventType (Unity isn't on this machine): the IMGUI event kinds, named by an alias in src.
namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        MouseDrag = 3,
        KeyDown = 4,
        KeyUp = 5,
        Repaint = 7,
        Layout = 8
    }
}
