using System.Collections.Generic;
using FairyGUI;
using Spine;
using UnityEngine;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Base of every window that WindowManager opens: the window names its FairyGUI package and
    /// component, WindowManager builds the component and hands it over through CreatWindow.
    /// </summary>
    public class UIWindowBase
    {
        /// <summary>
        /// The window's FairyGUI component.
        /// </summary>
        protected GComponent uiView;

        public bool isOpen;

        public GComponent UIView
        {
            get { return uiView; }
        }

        /// <summary>
        /// Time.time of the last Close; WindowManager disposes windows hidden long enough.
        /// </summary>
        public float LiveTime;

        public virtual string name
        {
            get { return GetType().Name; }
        }

        public virtual string Package
        {
            get { return ""; }
        }

        public virtual List<string> DependPackageList
        {
            get { return null; }
        }

        public virtual EUILayer UILayer
        {
            get { return EUILayer.Middle; }
        }

        public virtual EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public virtual int sortOrder
        {
            get { return 0; }
        }

        public void CreatWindow(GComponent view)
        {
            uiView = view;
            if (sortOrder != 0)
                uiView.sortingOrder = sortOrder;
            Init();
        }

        public T getUiWindow<T>() where T : GComponent
        {
            return uiView as T;
        }

        public virtual void Init()
        {
        }

        public virtual void Show(params object[] data)
        {
            isOpen = true;
            LiveTime = 0;
            if (uiView != null)
                uiView.visible = true;
        }

        public virtual void Close()
        {
            isOpen = false;
            LiveTime = Time.time;
            if (uiView != null)
                uiView.visible = false;
        }

        public virtual void AddListener()
        {
            EventDispatcher.AddEventListener<string, bool>(EventID.RedDot_Update, OnRedDotRefreshEvent);
        }

        public virtual void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<string, bool>(EventID.RedDot_Update, OnRedDotRefreshEvent);
        }

        protected virtual void OnRedDotRefreshEvent(string redDotType, bool state)
        {
        }

        private readonly List<KeyValuePair<int, GObject>> m_redDots = new List<KeyValuePair<int, GObject>>();

        /// <summary>
        /// Shows dot while red dot id is on; the registration ends when the window is destroyed.
        /// </summary>
        public void RegisterRedDot(int id, GObject dot)
        {
            if (dot == null) return;
            RedDotManager.Ins.Register(id, dot);
            m_redDots.Add(new KeyValuePair<int, GObject>(id, dot));
        }

        /// <summary>
        /// Plays a spine animation on track 0 of the loader; onComplete is called at its end.
        /// </summary>
        public void Play(GLoader3D loader, string animation, bool loop, AnimationState.TrackEntryDelegate onComplete = null)
        {
            var entry = loader.spineAnimation.state.SetAnimation(0, animation, loop);
            if (onComplete != null)
                entry.Complete += onComplete;
        }

        /// <summary>
        /// Shows the texture name.ext of the texture bundle in the loader (loaded at once here, async or not).
        /// </summary>
        public void SetTexture(GLoader loader, string textureName, string ext, bool async = false)
        {
            var texture = ResMgr.Ins.Load<Texture2D>("texture.ab", textureName + "." + ext);
            loader.texture = texture == null ? null : new NTexture(texture);
        }

        public virtual void Update(float deltaTime)
        {
        }

        /// <summary>
        /// Hook for hiding parts of the window under iOS review; nothing to do by default.
        /// </summary>
        public virtual void OnIosJudge()
        {
        }

        /// <summary>
        /// Moves the window's component to the given index of its layer (the top at numChildren).
        /// </summary>
        public void setUILayerChildIndex(GComponent layer, int index)
        {
            if (uiView == null || uiView.parent != layer) return;
            layer.SetChildIndex(uiView, Mathf.Min(index, layer.numChildren - 1));
        }

        public virtual void OnDestroy()
        {
            isOpen = false;
            foreach (var pair in m_redDots)
                RedDotManager.Ins.Unregister(pair.Key, pair.Value);
            m_redDots.Clear();
            if (uiView != null)
            {
                uiView.Dispose();
                uiView = null;
            }
        }
    }
}
