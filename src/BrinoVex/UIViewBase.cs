using FairyGUI;

namespace BrinoVex
{
    /// <summary>
    /// A part of a window (a page or panel) bound to one child component of the window.
    /// </summary>
    public class UIViewBase
    {
        private GComponent m_uiRoot;
        private UIWindowBase m_ownerWindow;

        public bool isOpen;

        public virtual void Init(GComponent ui)
        {
            m_uiRoot = ui;
        }

        public virtual void Init(GComponent ui, UIWindowBase window)
        {
            m_uiRoot = ui;
            m_ownerWindow = window;
        }

        public T getUiWindow<T>() where T : GComponent
        {
            return m_uiRoot as T;
        }

        public T getWindow<T>() where T : UIWindowBase
        {
            return m_ownerWindow as T;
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
            m_uiRoot = null;
            m_ownerWindow = null;
        }
    }
}
