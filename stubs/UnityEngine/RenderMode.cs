// Stand-in for UnityEngine.RenderMode (Unity isn't on this machine): how a canvas is drawn; kept, nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace,
    }
}
