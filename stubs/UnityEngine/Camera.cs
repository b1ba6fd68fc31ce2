// Stand-in for UnityEngine.Camera (Unity isn't on this machine): nothing is rendered; screen points equal world x/y.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private static Camera s_main;

        public static Camera main
        {
            get
            {
                if (s_main == null)
                {
                    var go = new GameObject("Main Camera");
                    go.tag = "MainCamera";
                    s_main = go.AddComponent<Camera>();
                }
                return s_main;
            }
        }

        public RenderTexture targetTexture { get; set; }
        public Rect pixelRect => new Rect(0f, 0f, Screen.width, Screen.height);
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }

        public void Render() { }
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        public Vector3 ViewportToWorldPoint(Vector3 position) => new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }
}
