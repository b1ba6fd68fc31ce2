using UnityEngine;

namespace CameraModules
{
    /// <summary>
    /// The camera rig's main module: the followed pivot, the container and the real camera. The
    /// other modules work through it; the camera is not moved here.
    /// </summary>
    public class Camera_Main : MonoBehaviour
    {
        public Transform follower;
        public Transform container;
        public Transform realCamera;
    }
}
