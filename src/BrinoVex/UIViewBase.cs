using FairyGUI;

namespace BrinoVex
{
    /// <summary>
    /// A part of a window (a page or panel) bound to one child component of the window.
    /// </summary>
    public class UIViewBase
    {
        /// <summary>
        /// The view's component.
        /// </summary>
        public GComponent m_ui;

        /// <summary>
        /// The window the view belongs to.
        /// </summary>
        protected UIWindowBase m_mainUIBase;

        public bool isOpen;

        public virtual void Init(GComponent ui)
        {
            m_ui = ui;
        }

        public virtual void Init(GComponent ui, UIWindowBase window)
        {
            m_ui = ui;
            m_mainUIBase = window;
        }

        public T getUiWindow<T>() where T : GComponent
        {
            return m_ui as T;
        }

        public T getWindow<T>() where T : UIWindowBase
        {
            return m_mainUIBase as T;
        }

        public virtual void Show(params object[] data)
        {
            isOpen = true;
        }

        public virtual void Close()
        {
            isOpen = false;
        }

        public virtual void AddListener()
        {
        }

        public virtual void RemoveListener()
        {
        }

        public virtual void OnIosJudge()
        {
        }

        public virtual void Destroy()
        {
        }

        /// <summary>
        /// The view's component belongs to its window, which disposes it.
        /// </summary>
        public virtual void OnDestroy()
        {
            isOpen = false;
            m_ui = null;
            m_mainUIBase = null;
        }
    }
}
