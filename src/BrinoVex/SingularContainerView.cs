using System;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Holds views made as children of its GameObject; Clear destroys them.
    /// </summary>
    public class SingularContainerView : AView
    {
        private AView m_current;

        public T Show<T>(object data = null) where T : AView
        {
            return (T)Show(typeof(T), data);
        }

        public AView Show(Type type, object data = null)
        {
            m_current = ViewFactory.Create(type, transform, data);
            return m_current;
        }

        /// <summary>
        /// Loading is immediate here: onProgress gets 1, then onCreated gets the view and token.
        /// </summary>
        public void ShowASync<T>(object data, Action<AView, object> onCreated, object token, Action<float> onProgress) where T : AView
        {
            ShowASync(typeof(T), data, onCreated, token, onProgress);
        }

        public void ShowASync(Type type, object data, Action<AView, object> onCreated, object token, Action<float> onProgress)
        {
            var view = Show(type, data);
            onProgress?.Invoke(1f);
            onCreated?.Invoke(view, token);
        }

        public void Clear()
        {
            if (m_current != null)
            {
                m_current.Destroy();
                m_current = null;
            }
        }
    }
}
