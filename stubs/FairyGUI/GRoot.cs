// Stands in for FairyGUI's GRoot, Stage, ScrollPane, Relations and the small helpers (Timers, gestures, GoWrapper, UIPanel, filters): state kept, nothing drawn.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class GRoot : GComponent
    {
        internal static GRoot s_inst;
        private readonly List<GObject> m_popups = new List<GObject>();

        /// <summary>Made on first use, at the design size.</summary>
        public static GRoot inst
        {
            get
            {
                if (s_inst == null)
                {
                    s_inst = new GRoot();
                    s_inst.name = "GRoot";
                    s_inst.SetSize(Stage.inst.width, Stage.inst.height);
                }
                return s_inst;
            }
        }

        /// <summary>The object the last host click went to.</summary>
        public GObject touchTarget { get; internal set; }

        /// <summary>
        /// The size is set straight to the design resolution and UIContentScaler.scaleFactor stays
        /// 1; FairyGUI works out a scale factor from the screen and design sizes and sizes GRoot
        /// from it.
        /// </summary>
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
        {
            SetSize(designResolutionX, designResolutionY);
        }

        /// <summary>
        /// target and dir are ignored, so the popup keeps its own position; FairyGUI places it next
        /// to target.
        /// </summary>
        public void ShowPopup(GObject popup, GObject target = null, object dir = null)
        {
            if (!m_popups.Contains(popup))
                m_popups.Add(popup);
            AddChild(popup);
        }

        /// <summary>A touch outside the shown popups closes them.</summary>
        internal void HidePopupsOutside(GObject target)
        {
            foreach (GObject p in m_popups.ToArray())
            {
                GObject o = target;
                while (o != null && o != p)
                    o = o.parent;
                if (o == null)
                    HidePopup(p);
            }
        }

        public void HidePopup() { HidePopup(null); }

        public void HidePopup(GObject popup)
        {
            foreach (GObject p in m_popups.ToArray())
            {
                if (popup != null && p != popup)
                    continue;
                m_popups.Remove(p);
                if (p.parent == this)
                    RemoveChild(p);
            }
        }
    }

    public class Stage : Container
    {
        private static Stage s_inst;
        public static Stage inst => s_inst ?? (s_inst = new Stage());

        /// <summary>
        /// A fixed 1280 by 720; FairyGUI's Stage takes its size from the screen.
        /// </summary>
        public int width = 1280;
        public int height = 720;
        private readonly Dictionary<string, EventListener> m_listeners = new Dictionary<string, EventListener>();

        internal EventListener GetListener(string type)
        {
            m_listeners.TryGetValue(type, out EventListener listener);
            return listener;
        }

        private EventListener Listener(string type)
        {
            if (!m_listeners.TryGetValue(type, out EventListener listener))
                m_listeners[type] = listener = new EventListener(this, type);
            return listener;
        }

        public EventListener onClick => Listener("onClick");
        public EventListener onTouchBegin => Listener("onTouchBegin");
        public EventListener onTouchMove => Listener("onTouchMove");
        public EventListener onTouchEnd => Listener("onTouchEnd");
    }

    public class UIContentScaler
    {
        public static float scaleFactor = 1;
    }

    public class ScrollPane
    {
        public static float TWEEN_TIME_GO = 0.3f;
        public GComponent owner;
        public float posX;
        public float posY;
        public bool touchEffect = true;
        public bool mouseWheelEnabled = true;
        public float scrollStep = 25;
        private readonly Dictionary<string, EventListener> m_listeners = new Dictionary<string, EventListener>();

        public ScrollPane(GComponent owner) { this.owner = owner; }

        private EventListener Listener(string type)
        {
            if (!m_listeners.TryGetValue(type, out EventListener listener))
                m_listeners[type] = listener = new EventListener(owner, type);
            return listener;
        }

        public EventListener onScroll => Listener("onScroll");
        public EventListener onScrollEnd => Listener("onScrollEnd");
        public EventListener onPullDownRelease => Listener("onPullDownRelease");
        public EventListener onPullUpRelease => Listener("onPullUpRelease");

        /// <summary>No content is laid out, so the view is always at both ends.</summary>
        public bool isBottomMost => true;
        /// <summary>
        /// Reads 0 and drops what is set; FairyGUI's percY is the scroll position as a fraction of
        /// the scrollable height.
        /// </summary>
        public float percY { get => 0; set { } }
        public float scrollingPosY => posY;

        public void ScrollTop(bool ani = false) { posY = 0; }
        public void ScrollBottom(bool ani = false) { }
        /// <summary>Moves the view ratio steps left (not past the start) or right.</summary>
        public void ScrollLeft(float ratio = 1, bool ani = false) { posX = System.Math.Max(0, posX - scrollStep * ratio); }
        /// <summary>
        /// posX has no upper bound and can run past the content's end; FairyGUI clamps it.
        /// </summary>
        public void ScrollRight(float ratio = 1, bool ani = false) { posX += scrollStep * ratio; }
        public void ScrollDown(float ratio = 1, bool ani = false) { }
    }

    public enum RelationType
    {
        Left_Left, Left_Center, Left_Right, Center_Center, Right_Left, Right_Center, Right_Right,
        Top_Top, Top_Middle, Top_Bottom, Middle_Middle, Bottom_Top, Bottom_Middle, Bottom_Bottom,
        Width, Height, LeftExt_Left, LeftExt_Right, RightExt_Left, RightExt_Right,
        TopExt_Top, TopExt_Bottom, BottomExt_Top, BottomExt_Bottom, Size
    }

    /// <summary>Relations are kept; nothing is laid out by them.</summary>
    public class Relations
    {
        public GObject owner;
        private readonly List<KeyValuePair<GObject, RelationType>> m_items = new List<KeyValuePair<GObject, RelationType>>();

        public Relations(GObject owner) { this.owner = owner; }

        /// <summary>
        /// usePercent is dropped and each call adds its own entry; FairyGUI keeps one item per
        /// target holding all of its relation types.
        /// </summary>
        public void Add(GObject target, RelationType relationType, bool usePercent = false)
        {
            m_items.Add(new KeyValuePair<GObject, RelationType>(target, relationType));
        }
    }

    public delegate void TimerCallback(object param);

    /// <summary>Calls back on UnityEngine.EngineLoop's frames, every interval seconds, repeat times (0: until removed).</summary>
    public class Timers
    {
        private class Entry
        {
            public float interval, elapsed;
            public int repeat, count;
            public object param;
        }

        private static Timers s_inst;
        public static Timers inst => s_inst ?? (s_inst = new Timers());
        private readonly Dictionary<TimerCallback, Entry> m_timers = new Dictionary<TimerCallback, Entry>();

        public void Add(float interval, int repeat, TimerCallback callback) { Add(interval, repeat, callback, null); }

        public void Add(float interval, int repeat, TimerCallback callback, object callbackParam)
        {
            m_timers[callback] = new Entry { interval = interval, repeat = repeat, param = callbackParam };
            // Subscribed again each time, since EngineLoop.Reset drops all handlers.
            EngineLoop.OnFrame -= Tick;
            EngineLoop.OnFrame += Tick;
        }

        public bool Exists(TimerCallback callback) { return m_timers.ContainsKey(callback); }
        public void Remove(TimerCallback callback) { m_timers.Remove(callback); }

        private void Tick()
        {
            foreach (var pair in new List<KeyValuePair<TimerCallback, Entry>>(m_timers))
            {
                Entry e = pair.Value;
                e.elapsed += Time.deltaTime;
                // Every interval passed in a frame is caught up, so interval 0.25 and a 1 second
                // frame call back four times; FairyGUI's Timers calls back at most once per frame.
                while (e.elapsed >= e.interval && m_timers.TryGetValue(pair.Key, out Entry now) && now == e)
                {
                    e.elapsed = e.interval > 0 ? e.elapsed - e.interval : 0;
                    e.count++;
                    if (e.repeat > 0 && e.count >= e.repeat)
                        m_timers.Remove(pair.Key);
                    pair.Key(e.param);
                    if (e.interval <= 0)
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Nothing watches the host's touches, so onBegin, onAction and onEnd are never raised;
    /// FairyGUI raises them from the host's touch events.
    /// </summary>
    public class LongPressGesture : EventSender
    {
        public GObject host { get; private set; }
        public bool once;
        public float interval;
        public float trigger;
        public readonly EventListener onBegin;
        public readonly EventListener onAction;
        public readonly EventListener onEnd;

        public LongPressGesture(GObject host)
        {
            this.host = host;
            onBegin = new EventListener(this, "onLongPressBegin");
            onAction = new EventListener(this, "onLongPressAction");
            onEnd = new EventListener(this, "onLongPressEnd");
        }

        public void Dispose() { }
    }

    public class PinchGesture : EventSender
    {
        public GObject host { get; private set; }
        public float scale = 1;
        public float delta;
        public readonly EventListener onBegin;
        public readonly EventListener onAction;
        public readonly EventListener onEnd;

        public PinchGesture(GObject host)
        {
            this.host = host;
            onBegin = new EventListener(this, "onPinchBegin");
            onAction = new EventListener(this, "onPinchAction");
            onEnd = new EventListener(this, "onPinchEnd");
        }

        public void Dispose() { }
    }

    public class GoWrapper : DisplayObject
    {
        public GameObject wrapTarget;

        public GoWrapper() { }
        public GoWrapper(GameObject go) { wrapTarget = go; }
    }

    public interface IFilter
    {
    }

    public class BlurFilter : IFilter
    {
        public float blurSize = 1;
    }

    /// <summary>A behaviour that builds one package component (packageName/componentName) into ui.</summary>
    public class UIPanel : MonoBehaviour
    {
        public readonly Container container = new Container();
        public string packageName;
        public string componentName;
        public GComponent ui { get; private set; }
        public int sortingOrder;

        public void CreateUI()
        {
            ui?.Dispose();
            ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
        }

        public void SetSortingOrder(int value, bool apply = false) { sortingOrder = value; }

        private void OnDestroy()
        {
            ui?.Dispose();
            ui = null;
        }
    }
}
