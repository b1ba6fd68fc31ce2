/*
 * Panel container that shows one view at a time. Switch clears the current views before showing
 * the new one, either by generic type or by Type.
 */
using System;
using BrinoVex;

namespace ILGame
{
    public class PanelContainerView : SingularContainerView
    {
        public T Switch<T>(object data = null) where T : BrinoVex.AView
        {
            Clear();
            return Show<T>(data);
        }

        public AView Switch(Type type, object data = null)
        {
            Clear();
            return Show(type, data);
        }

        public void SwitchASync<T>(object data = null, Action<AView> onCreated = null, Action<float> onProgress = null) where T : AView
        {
            ShowASync<T>(data, OnASyncShow, onCreated, onProgress);
        }

        public void SwitchASync(Type type, object data = null, Action<AView> onCreated = null, Action<float> onProgress = null)
        {
            ShowASync(type, data, OnASyncShow, onCreated, onProgress); 
        }

        /// <summary>
        /// The token is cast to Action&lt;AView&gt; and, when it is not null, called with the
        /// loaded view.
        /// </summary>
        void OnASyncShow(AView view, object token)
        { 
            ((Action<AView>)token)?.Invoke(view);
        }
    }
}
