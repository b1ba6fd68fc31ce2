// Stands in for FairyGUI's GLoader, GLoader3D, GImage, GGraph, GMovieClip, MovieClip and NTexture: urls and textures are kept, nothing is loaded or drawn.
using UnityEngine;

namespace FairyGUI
{

    public class NTexture
    {
        public Texture nativeTexture;
        public Sprite sprite;

        public NTexture(Texture texture) { nativeTexture = texture; }
        public NTexture(Sprite sprite) { this.sprite = sprite; nativeTexture = sprite?.texture; }

        public void Dispose() { }
    }

    public class GLoader : GObject
    {
        private string m_url;
        private NTexture m_texture;
        private MovieClip m_movieClip;
        public AlignType align;
        public VertAlignType verticalAlign;
        public bool autoSize;
        public bool shrinkOnly;
        public Color color = Color.white;
        public int frame;
        public float fillAmount = 1;

        /// <summary>Setting a url not under ui:// asks LoadExternal, as FairyGUI does.</summary>
        public string url
        {
            get => m_url;
            set
            {
                if (m_url == value)
                    return;
                if (m_texture != null && m_url != null && !m_url.StartsWith("ui://"))
                    FreeExternal(m_texture);
                m_url = value;
                m_texture = null;
                if (!string.IsNullOrEmpty(value) && !value.StartsWith("ui://"))
                    LoadExternal();
            }
        }

        public override string icon { get => url; set => url = value; }

        public NTexture texture
        {
            get => m_texture;
            set
            {
                m_url = null;
                m_texture = value;
            }
        }

        public bool playing { get => movieClip.playing; set => movieClip.playing = value; }
        public MovieClip movieClip => m_movieClip ?? (m_movieClip = new MovieClip());
        public DisplayObject image => displayObject;

        public override void Dispose()
        {
            if (m_movieClip != null)
                m_movieClip.playing = false;
            base.Dispose();
        }

        protected virtual void LoadExternal() { }
        protected virtual void FreeExternal(NTexture texture) { }
        protected void onExternalLoadSuccess(NTexture texture) { m_texture = texture; }
        protected void onExternalLoadFailed() { }
    }

    public class GLoader3D : GObject
    {
        public string url;
        public bool loop;
        public bool playing = true;
        public Color color = Color.white;
        private Spine.Unity.SkeletonAnimation m_spineAnimation;

        public override string icon { get => url; set => url = value; }

        /// <summary>A behaviour on its own GameObject, made when first asked for, so its state advances with the frames.</summary>
        public Spine.Unity.SkeletonAnimation spineAnimation
        {
            // Never null here, even without a url; in FairyGUI it is null until a Spine skeleton
            // has been loaded.
            get
            {
                if (m_spineAnimation == null)
                    m_spineAnimation = new GameObject(name).AddComponent<Spine.Unity.SkeletonAnimation>();
                return m_spineAnimation;
            }
        }

        public override void Dispose()
        {
            if (m_spineAnimation != null)
                Object.Destroy(m_spineAnimation.gameObject);
            m_spineAnimation = null;
            base.Dispose();
        }
    }

    public class GImage : GObject
    {
        public Color color = Color.white;
        public float fillAmount = 1;
        public NTexture texture;
    }

    public class GGraph : GObject
    {
        public Color color = Color.white;

        /// <summary>
        /// Ignores obj; FairyGUI shows the given display object inside the graph.
        /// </summary>
        public void SetNativeObject(DisplayObject obj) { }
    }

    /// <summary>The display object of a movie clip: a play of n times ends on the next frame step, 0 times loops.</summary>
    public class MovieClip : DisplayObject
    {
        private bool m_playing = true;
        private int m_times;
        private GTweener m_tweener;
        public int frame;
        public float timeScale = 1;

        public EventListener onPlayEnd => m_onPlayEnd ?? (m_onPlayEnd = new EventListener(this, "onPlayEnd"));
        public EventListener onClick => m_onClick ?? (m_onClick = new EventListener(this, "onClick"));
        private EventListener m_onPlayEnd, m_onClick;

        public bool playing
        {
            get => m_playing;
            set
            {
                m_playing = value;
                Restart();
            }
        }

        /// <summary>
        /// end and endAt are ignored and frame stays at start; FairyGUI plays from start to end the
        /// given number of times and then rests on endAt.
        /// </summary>
        public void SetPlaySettings(int start, int end, int times, int endAt = -1)
        {
            m_times = times;
            frame = start;
            Restart();
        }

        private void Restart()
        {
            m_tweener?.Kill();
            m_tweener = null;
            if (!m_playing || m_times <= 0)
                return;
            GTweener tweener = GTween.DelayedCall(0).SetTarget(this);
            m_tweener = tweener;
            tweener.OnComplete(() =>
            {
                if (m_tweener != tweener)
                    return;
                m_tweener = null;
                m_playing = false;
                onPlayEnd.Call();
            });
        }
    }

    public class GMovieClip : GObject
    {
        private readonly MovieClip m_clip = new MovieClip();
        private EventListener m_onPlayEnd;

        // The clip's end is told as the GMovieClip's own event (its sender is the GMovieClip).
        public GMovieClip() { m_clip.onPlayEnd.Add(() => onPlayEnd.Call()); }

        public EventListener onPlayEnd => m_onPlayEnd ?? (m_onPlayEnd = new EventListener(this, "onPlayEnd"));
        public bool playing { get => m_clip.playing; set => m_clip.playing = value; }
        public int frame { get => m_clip.frame; set => m_clip.frame = value; }
        public float timeScale { get => m_clip.timeScale; set => m_clip.timeScale = value; }
        public void SetPlaySettings(int start, int end, int times, int endAt = -1) { m_clip.SetPlaySettings(start, end, times, endAt); }

        public override void Dispose()
        {
            m_clip.playing = false;
            base.Dispose();
        }
    }
}
