using UnityEngine;

namespace CameraModules
{
    /// <summary>
    /// Makes the rig follow the pivot's height, relaxed by y_relax.
    /// </summary>
    public class Camera_FollowY : MonoBehaviour
    {
        public Camera_Main main;
        public float y_relax;
    }
}
