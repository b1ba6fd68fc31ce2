using UnityEngine;

namespace CameraModules
{
    /// <summary>
    /// Turns the camera to the pivot plus offset.
    /// </summary>
    public class Camera_LookAt : MonoBehaviour
    {
        public Camera_Main main;
        public Vector3 offset;
        public float easiness;
        public bool fast;
    }
}
