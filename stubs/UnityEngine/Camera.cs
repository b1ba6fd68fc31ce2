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
        public float depth { get; set; }

        public void Render() { }
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }
}
