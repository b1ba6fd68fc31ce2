using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The scene camera.
    /// </summary>
    public class CameraMgr
    {
        public Camera mCamera
        {
            get { return Camera.main; }
        }
    }
}
