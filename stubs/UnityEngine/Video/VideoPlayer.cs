// Stand-in for UnityEngine.Video (Unity isn't on this machine): the player prepares at once and plays no frames.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public ulong frameCount => 0;
        public double frameRate => 30.0;
        public double length => 0.0;
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;
        public event EventHandler started;

        public VideoClip clip { get; set; }
        public string url { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Texture texture => targetTexture;
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public ulong frameCount => clip != null ? clip.frameCount : 0;
        public float frameRate => clip != null ? (float)clip.frameRate : 0f;
        public double time { get; set; }

        /// <summary>
        /// Empty: no audio is routed, unlike Unity.
        /// </summary>
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        /// <summary>
        /// prepareCompleted is raised inside this call, unlike Unity, which prepares the video
        /// asynchronously and raises it later.
        /// </summary>
        public void Prepare()
        {
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }
        public void Play()
        {
            isPrepared = true;
            isPlaying = true;
            started?.Invoke(this);
        }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public enum VideoAudioOutputMode
    {
        None,
        AudioSource,
        Direct,
        APIOnly
    }

    public enum VideoRenderMode
    {
        CameraFarPlane,
        CameraNearPlane,
        RenderTexture,
        MaterialOverride,
        APIOnly
    }
}
