// Stand-in for Vuplex 3D WebView (not on this machine): the prefab and its IWebView keep the page address and history; no page is fetched or drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vuplex.WebView
{
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Value is never assigned in this stub, so it always holds default(T).
        /// </summary>
        public readonly T Value;
    }

    public enum ProgressChangeType
    {
        Started,
        Updated,
        Finished,
        Failed
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(ProgressChangeType type, float progress) { Type = type; Progress = progress; }
        public readonly ProgressChangeType Type;
        public readonly float Progress;
    }

    public class UrlChangedEventArgs : EventArgs
    {
        public UrlChangedEventArgs(string url, string title, string type) { Url = url; Title = title; Type = type; }
        public readonly string Url;
        public readonly string Title;
        public readonly string Type;
    }

    [Flags]
    public enum KeyModifier
    {
        None = 0,
        Shift = 1,
        Control = 2,
        Alt = 4,
        Meta = 8
    }

    public interface IWebView
    {
        event EventHandler<ProgressChangedEventArgs> LoadProgressChanged;
        event EventHandler<UrlChangedEventArgs> UrlChanged;
        event EventHandler<EventArgs<string>> MessageEmitted;
        string Url { get; }
        void LoadUrl(string url);
        void Reload();
        void GoBack();
        void GoForward();
        void CanGoBack(Action<bool> callback);
        void CanGoForward(Action<bool> callback);
        void ExecuteJavaScript(string javaScript, Action<string> callback);
        void HandleKeyboardInput(string key);
        void Dispose();
    }

    public interface IWithKeyModifiers
    {
        void HandleKeyboardInput(string key, KeyModifier modifiers);
    }

    // The page history of a web view that draws nothing.
    public class StandInWebView : IWebView, IWithKeyModifiers
    {
        private readonly List<string> m_history = new List<string>();
        private int m_index = -1;

        public event EventHandler<ProgressChangedEventArgs> LoadProgressChanged;
        public event EventHandler<UrlChangedEventArgs> UrlChanged;
        /// <summary>
        /// MessageEmitted is never raised in this stub, so no message from a page ever arrives.
        /// </summary>
        public event EventHandler<EventArgs<string>> MessageEmitted;

        public string Url => m_index >= 0 ? m_history[m_index] : null;

        public void LoadUrl(string url)
        {
            m_history.RemoveRange(m_index + 1, m_history.Count - m_index - 1);
            m_history.Add(url);
            m_index++;
            Navigated();
        }

        private void Navigated()
        {
            LoadProgressChanged?.Invoke(this, new ProgressChangedEventArgs(ProgressChangeType.Started, 0f));
            UrlChanged?.Invoke(this, new UrlChangedEventArgs(Url, "", "Navigation"));
            LoadProgressChanged?.Invoke(this, new ProgressChangedEventArgs(ProgressChangeType.Finished, 1f));
        }

        public void Reload() { if (m_index >= 0) Navigated(); }
        public void GoBack() { if (m_index > 0) { m_index--; Navigated(); } }
        public void GoForward() { if (m_index < m_history.Count - 1) { m_index++; Navigated(); } }
        public void CanGoBack(Action<bool> callback) { callback?.Invoke(m_index > 0); }
        public void CanGoForward(Action<bool> callback) { callback?.Invoke(m_index < m_history.Count - 1); }
        /// <summary>
        /// The script is not run in this stub, and the callback always gets an empty string. The
        /// library runs the script and returns its result.
        /// </summary>
        public void ExecuteJavaScript(string javaScript, Action<string> callback) { callback?.Invoke(""); }
        /// <summary>
        /// Keys are dropped in this stub; the library passes them on to the page.
        /// </summary>
        public void HandleKeyboardInput(string key) { }
        public void HandleKeyboardInput(string key, KeyModifier modifiers) { }
        public void Dispose() { }
    }

    public class CanvasWebViewPrefab : MonoBehaviour
    {
        public event EventHandler Initialized;

        public IWebView WebView { get; private set; }

        private void Start() { Initialized?.Invoke(this, EventArgs.Empty); }

        public static CanvasWebViewPrefab Instantiate()
        {
            var p = new GameObject("CanvasWebViewPrefab", typeof(RectTransform)).AddComponent<CanvasWebViewPrefab>();
            // WebView is set at once here. In the library it stays null until the prefab has
            // initialized.
            p.WebView = new StandInWebView();
            return p;
        }
    }
}

namespace Vuplex.WebView.Demos
{
    public class KeyboardInputEventArgs : EventArgs
    {
        public KeyboardInputEventArgs(string value, KeyModifier modifiers) { Value = value; Modifiers = modifiers; }
        public readonly string Value;
        public readonly KeyModifier Modifiers;
    }

    public class HardwareKeyboardListener : MonoBehaviour
    {
        /// <summary>
        /// InputReceived is never raised in this stub, so no hardware key press reaches
        /// subscribers.
        /// </summary>
        public event EventHandler<KeyboardInputEventArgs> InputReceived;

        public static HardwareKeyboardListener Instantiate() => new GameObject("HardwareKeyboardListener").AddComponent<HardwareKeyboardListener>();
    }
}
