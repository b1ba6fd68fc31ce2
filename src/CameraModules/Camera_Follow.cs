using UnityEngine;

namespace CameraModules
{
    /// <summary>
    /// Makes the rig follow the pivot with the given responsiveness.
    /// </summary>
    public class Camera_Follow : MonoBehaviour
    {
        public Camera_Main main;
        public float responsiveness;
    }
}
