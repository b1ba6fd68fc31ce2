// Stands in for FairyGUI's GObject: the object tree's node, with its state and events; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class GObject : EventSender
    {
        public string id;
        public string name = string.Empty;
        public PackageItem packageItem;
        public GTreeNode treeNode { get; internal set; }
        public GComponent parent { get; internal set; }
        public string tooltips;
        public bool draggable;
        public Rect? dragBounds;
        public IFilter filter;

        private static int s_nextId;
        private readonly Dictionary<string, EventListener> m_listeners = new Dictionary<string, EventListener>();
        private DisplayObject m_displayObject;
        private Relations m_relations;
        private float m_x, m_y, m_z, m_width, m_height;
        private float m_scaleX = 1, m_scaleY = 1, m_pivotX, m_pivotY;
        private float m_alpha = 1, m_rotation, m_rotationY;
        private bool m_visible = true, m_touchable = true, m_grayed;
        private int m_sortingOrder;
        private GGroup m_group;
        private string m_text;
        private string m_icon;
        private bool m_disposed;

        public GObject()
        {
            id = "_n" + (s_nextId++);
        }

        internal EventListener GetListener(string type)
        {
            m_listeners.TryGetValue(type, out EventListener listener);
            return listener;
        }

        protected EventListener Listener(string type)
        {
            if (!m_listeners.TryGetValue(type, out EventListener listener))
            {
                listener = new EventListener(this, type);
                m_listeners[type] = listener;
            }
            return listener;
        }

        public EventListener onClick => Listener("onClick");
        public EventListener onTouchBegin => Listener("onTouchBegin");
        public EventListener onTouchMove => Listener("onTouchMove");
        public EventListener onTouchEnd => Listener("onTouchEnd");
        public EventListener onRollOver => Listener("onRollOver");
        public EventListener onRollOut => Listener("onRollOut");
        public EventListener onRemovedFromStage => Listener("onRemovedFromStage");
        public EventListener onClickLink => Listener("onClickLink");
        public EventListener onDragStart => Listener("onDragStart");
        public EventListener onFocusIn => Listener("onFocusIn");
        public EventListener onFocusOut => Listener("onFocusOut");

        public DisplayObject displayObject => m_displayObject ?? (m_displayObject = CreateDisplayObject());
        protected virtual DisplayObject CreateDisplayObject() { return new DisplayObject(this); }

        public float x { get => m_x; set => SetPosition(value, m_y, m_z); }
        public float y { get => m_y; set => SetPosition(m_x, value, m_z); }
        public float z { get => m_z; set => SetPosition(m_x, m_y, value); }
        public Vector2 xy { get => new Vector2(m_x, m_y); set => SetPosition(value.x, value.y, m_z); }
        public Vector3 position { get => new Vector3(m_x, m_y, m_z); set => SetPosition(value.x, value.y, value.z); }
        public void SetXY(float xv, float yv) { SetPosition(xv, yv, m_z); }

        /// <summary>
        /// Only the three fields change: FairyGUI's SetPosition also moves the display object, lets
        /// relations and the group follow, and raises onPositionChanged, none of which happens
        /// here.
        /// </summary>
        public void SetPosition(float xv, float yv, float zv)
        {
            m_x = xv;
            m_y = yv;
            m_z = zv;
        }

        public float width { get => m_width; set => SetSize(value, m_height); }
        public float height { get => m_height; set => SetSize(m_width, value); }
        public Vector2 size { get => new Vector2(m_width, m_height); set => SetSize(value.x, value.y); }

        /// <summary>
        /// ignorePivot is ignored and the size is stored as given, with no event; FairyGUI's
        /// SetSize applies the min and max sizes, keeps the pivot point in place unless
        /// ignorePivot, updates relations and raises onSizeChanged.
        /// </summary>
        public void SetSize(float wv, float hv, bool ignorePivot = false)
        {
            m_width = wv;
            m_height = hv;
        }

        public float scaleX { get => m_scaleX; set => m_scaleX = value; }
        public Vector2 scale { get => new Vector2(m_scaleX, m_scaleY); set { m_scaleX = value.x; m_scaleY = value.y; } }
        public void SetScale(float sx, float sy) { m_scaleX = sx; m_scaleY = sy; }
        public Vector2 pivot { get => new Vector2(m_pivotX, m_pivotY); set { m_pivotX = value.x; m_pivotY = value.y; } }
        public float alpha { get => m_alpha; set => m_alpha = value; }
        public float rotation { get => m_rotation; set => m_rotation = value; }
        public float rotationY { get => m_rotationY; set => m_rotationY = value; }

        // A display gear (set in the editor): the object shows only on these pages of its component's controller.
        internal Controller gearDisplayController;
        internal string[] gearDisplayPages;

        /// <summary>
        /// The display gear is folded into visible here; FairyGUI's visible returns only the flag
        /// last set and keeps the gear's effect in its internal visibility.
        /// </summary>
        public bool visible
        {
            get => m_visible && (gearDisplayController == null || System.Array.IndexOf(gearDisplayPages, gearDisplayController.selectedPage) >= 0);
            set => m_visible = value;
        }

        public virtual bool touchable { get => m_touchable; set => m_touchable = value; }
        public virtual bool grayed { get => m_grayed; set => m_grayed = value; }
        public virtual bool enabled
        {
            get => !m_grayed && m_touchable;
            set { grayed = !value; touchable = value; }
        }

        public int sortingOrder { get => m_sortingOrder; set => m_sortingOrder = value; }
        public string gameObjectName { get => displayObject.name; set => displayObject.name = value; }
        public GGroup group { get => m_group; set => m_group = value; }

        /// <summary>Text of the object; buttons, labels and text fields pass it to what shows it.</summary>
        public virtual string text { get => m_text; set => m_text = value; }
        public virtual string icon { get => m_icon; set => m_icon = value; }

        public string resourceURL => packageItem?.url;
        /// <summary>
        /// Here on stage means the parent chain ends at a GRoot; FairyGUI's onStage checks whether
        /// the display object is on the Stage.
        /// </summary>
        public bool onStage => root != null;
        public bool isDisposed => m_disposed;

        public GRoot root
        {
            get
            {
                GObject p = this;
                while (p.parent != null)
                    p = p.parent;
                return p as GRoot;
            }
        }

        public void AddRelation(GObject target, RelationType relationType, bool usePercent = false)
        {
            (m_relations ?? (m_relations = new Relations(this))).Add(target, relationType, usePercent);
        }

        public void RemoveFromParent()
        {
            parent?.RemoveChild(this);
        }

        /// <summary>
        /// restraint is ignored, so the object does not follow later parent resizes; FairyGUI's
        /// Center adds Center_Center and Middle_Middle relations to the parent when restraint is
        /// true.
        /// </summary>
        public void Center(bool restraint = false)
        {
            GComponent r = parent ?? GRoot.inst;
            SetXY((int)((r.width - width) / 2), (int)((r.height - height) / 2));
        }

        public void MakeFullScreen()
        {
            SetSize(GRoot.inst.width, GRoot.inst.height);
        }

        public void InvalidateBatchingState(bool childrenChanged = false) { }
        public bool pivotAsAnchor { get; set; }

        public void RemoveEventListeners()
        {
            foreach (EventListener listener in m_listeners.Values)
                listener.Clear();
        }

        public void RemoveEventListeners(string type)
        {
            GetListener(type)?.Clear();
        }

        /// <summary>
        /// Only the corner is moved and the size comes back unchanged; FairyGUI transforms the
        /// whole rectangle, so scaling changes its size there.
        /// </summary>
        public Rect TransformRect(Rect rect, GObject targetSpace)
        {
            Vector2 pt = TransformPoint(new Vector2(rect.x, rect.y), targetSpace);
            return new Rect(pt.x, pt.y, rect.width, rect.height);
        }

        /// <summary>Local point to global (stage) space: positions added up, scale ignored.</summary>
        public Vector2 LocalToGlobal(Vector2 pt)
        {
            for (GObject p = this; p != null; p = p.parent)
            {
                pt.x += p.m_x;
                pt.y += p.m_y;
            }
            return pt;
        }

        public Vector2 GlobalToLocal(Vector2 pt)
        {
            for (GObject p = this; p != null; p = p.parent)
            {
                pt.x -= p.m_x;
                pt.y -= p.m_y;
            }
            return pt;
        }

        /// <summary>
        /// r is ignored and the global point is returned; FairyGUI converts to that GRoot's space,
        /// which differs when content scaling is on.
        /// </summary>
        public Vector2 LocalToRoot(Vector2 pt, GRoot r) { return LocalToGlobal(pt); }

        public Vector2 TransformPoint(Vector2 pt, GObject targetSpace)
        {
            return targetSpace == null ? LocalToGlobal(pt) : targetSpace.GlobalToLocal(LocalToGlobal(pt));
        }

        public GComponent asCom => this as GComponent;
        public GButton asButton => this as GButton;
        public GLabel asLabel => this as GLabel;
        public GProgressBar asProgress => this as GProgressBar;
        public GTextField asTextField => this as GTextField;
        public GTextInput asTextInput => this as GTextInput;
        public GLoader asLoader => this as GLoader;
        public GList asList => this as GList;
        public GGraph asGraph => this as GGraph;
        public GMovieClip asMovieClip => this as GMovieClip;

        public GTweener TweenMove(Vector2 endValue, float duration)
        {
            return GTween.To(xy, endValue, duration).SetTarget(this).OnApply(t => xy = t.value.vec2);
        }

        public GTweener TweenMoveX(float endValue, float duration)
        {
            return GTween.To(m_x, endValue, duration).SetTarget(this).OnApply(t => x = t.value.x);
        }

        public GTweener TweenMoveY(float endValue, float duration)
        {
            return GTween.To(m_y, endValue, duration).SetTarget(this).OnApply(t => y = t.value.x);
        }

        public GTweener TweenScale(Vector2 endValue, float duration)
        {
            return GTween.To(scale, endValue, duration).SetTarget(this).OnApply(t => scale = t.value.vec2);
        }

        public GTweener TweenFade(float endValue, float duration)
        {
            return GTween.To(m_alpha, endValue, duration).SetTarget(this).OnApply(t => alpha = t.value.x);
        }

        public GTweener TweenRotate(float endValue, float duration)
        {
            return GTween.To(m_rotation, endValue, duration).SetTarget(this).OnApply(t => rotation = t.value.x);
        }

        public virtual void Dispose()
        {
            if (m_disposed)
                return;
            m_disposed = true;
            RemoveFromParent();
            GTween.Kill(this);
            m_listeners.Clear();
            m_displayObject?.Dispose();
        }
    }
}
