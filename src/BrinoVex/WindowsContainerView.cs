using System.Collections.Generic;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Opens views as windows under its GameObject.
    /// </summary>
    public class WindowsContainerView : AView
    {
        private readonly List<AView> m_windows = new List<AView>();

        /// <param name="isBlur">Blur the scene behind (drawing, not done here).</param>
        /// <param name="isCloseOthers">Destroy the windows already open first.</param>
        public T Open<T>(object data = null, bool isBlur = false, bool isCloseOthers = false) where T : AView
        {
            if (isCloseOthers)
            {
                foreach (var w in m_windows) w.Destroy();
                m_windows.Clear();
            }
            m_windows.RemoveAll(w => w.gameObject == null);
            var view = (T)ViewFactory.Create(typeof(T), transform, data);
            if (view != null) m_windows.Add(view);
            return view;
        }

        /// <summary>
        /// Loading is immediate here, so this opens at once.
        /// </summary>
        public void OpenAsync<T>(object data = null) where T : AView
        {
            Open<T>(data);
        }
    }
}
