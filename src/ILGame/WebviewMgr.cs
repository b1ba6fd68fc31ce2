/*
 * Drives an embedded web page through one IMyWebview implementation, picked once by runtime
 * platform and cached in WebviewMgr. On Windows, WindowWebview builds a Vuplex CanvasWebViewPrefab
 * and turns its load, URL and message events into WebviewEventResult objects. These go back to
 * WebviewMgr.OnWebviewEventFunc, where a JSON message with the close type hides the view.
 * InitWebview must run first: it drops any old instance, starts creation as a coroutine on
 * Windows, and hides the panel's buttons. The other WebviewMgr methods forward to the cached
 * implementation.
 */
namespace ILGame
{
    using FairyGUI;
    using GameStone;
    using LitJson;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using Vuplex.WebView;
    using Vuplex.WebView.Demos;
    using BrinoVex;

    /// <summary>
    /// Mobile implementation. It keeps the transform passed at creation and toggles that
    /// transform's parent object to show or hide the view.
    /// </summary>
    public class AndroidIosWebview : IMyWebview
    {
        Transform m_transform;

        /// <summary>
        /// Finishes in a single step, so the WebviewMgr coroutine waiting on it goes on at once.
        /// </summary>
        public IEnumerator CreateWebview(Transform transform)
        {
            m_transform = transform;
            CreateWebview();
            yield break;
        }
        private void CreateWebview()
        {
            
        }

        public void SetWebviewActive(bool isActive)
        {
            if (m_transform != null)
            {
                // The parent is toggled, so the transform must have one, or this throws.
                m_transform.parent.gameObject.SetActive(isActive);
            }
        }

        public void WebviewLoadUrl(string url)
        {
            // Logs and returns when CreateWebview has not stored a transform yet.
            if (m_transform == null)
            {
                Zero.Log.Zero1(("webview 节点没有初始化成功！"));
                return;
            }

        }
        
        public void WebviewReload()
        {
            
        }

        public void WebviewGoBack()
        {
           
        }

        public void WebviewGoForward()
        {
            
        }

        public bool WebviewCanGoBack()
        {
            
            return false;
        }

        public bool WebviewCanGoForward()
        {
           
            return false;
        }

        public void EvaluateJavaScript(string jsString, Action<object> completionHandler = null)
        {
            
        }

        public void Destroy()
        {
           
        }
    }

    /// <summary>
    /// Event record passed from the web view wrapper to WebviewMgr. eventType holds a
    /// WebviewEventType value as an int.
    /// </summary>
    public class WebviewEventResult
    {
        public int platform;
        public int eventType;
        public float progress;
        public string url;
        /// <summary>
        /// The ext fields hold event-specific text. ext1 carries the event sub-type name or the raw
        /// message string, and ext2 the page title on URL changes.
        /// </summary>
        public string ext1;
        public string ext2;
        public string ext3;
        public string ext4;
    }

    /// <summary>
    /// A single type field, matching the "type" key that OnWebviewEventFunc reads from message
    /// JSON.
    /// </summary>
    public class WebviewPostMessageData
    {
        public int type;
    }

    public class WebviewMgr : HotSingleton<WebviewMgr>
    {
        /// <summary>
        /// Created lazily by MyWebview. It is never reset, so later InitWebview calls reuse the
        /// same implementation object.
        /// </summary>
        private IMyWebview mWebview;
        private GameObject WebViewPanel;
        /// <summary>
        /// Picks WindowWebview for the Windows player and editor and AndroidIosWebview for Android
        /// and iOS. On any other platform it stays null and is retried on each access.
        /// </summary>
        IMyWebview MyWebview
        {
            get
            {
                if (mWebview == null)
                {
                    if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        mWebview = new WindowWebview();
                    }
                    else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        mWebview = new AndroidIosWebview();
                    }
                }
                return mWebview;
            }
        }

        /// <summary>
        /// Receives every event from the wrapper but acts only on message events on Windows. Load
        /// progress and page change events are not handled here.
        /// </summary>
        public void OnWebviewEventFunc(System.Object sender)
        {
            if (sender is WebviewEventResult)
            {
                var eventResult = sender as WebviewEventResult;
                var eventType = eventResult.eventType;
                if (eventType == (int)WebviewEventType.EVENT_WEBVIEW_MESSAGE)
                {
                    if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                    {
                        // ext1 holds the raw string the page posted and is parsed as JSON. A null
                        // result is logged only in the editor.
                        JsonData messageData = JsonMapper.ToObject(eventResult.ext1);
                        if (messageData == null)
                        {
                            if (PathUtils.IsEditor)
                            {
                                Debug.LogError("ERROR@@@OnWebviewEventFunc=>messageData=" + eventResult.ext1);
                            }
                        }
                        else
                        {
                            if (messageData.Keys.Contains("type"))
                            {
                                if (messageData["type"].IsInt)
                                {
                                    // For example, a posted object whose int "type" equals the
                                    // close value hides the view. A missing or non-int type is
                                    // ignored.
                                    if ((int)messageData["type"] == (int)WebviewPostMessageType.TYPE_CLOSE_WEBVIEW)
                                    {
                                        SetWebviewActive(false);
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Yields the implementation's own coroutine, so the caller waits until the platform setup
        /// finishes.
        /// </summary>
        public IEnumerator CreateWebview(Transform transform)
        {
            yield return MyWebview.CreateWebview(transform);
        }

        public void SetWebviewActive(bool isActive)
        {
            MyWebview.SetWebviewActive(isActive);
            // The close event is sent for both true and false, so listeners get it whenever
            // visibility is set.
            EventID.SDK_EVENT_WEBVIEW.gameEventNotifyAll((int)WebviewEventType.EVENT_WEBVIEW_CLOSE);
        }

        public void WebviewLoadUrl(string url)
        {
            MyWebview.WebviewLoadUrl(url);
        }

        /// <summary>
        /// 刷新一下当前页面
        /// </summary>
        public void WebviewReload()
        {
            MyWebview.WebviewReload();
        }

        /// <summary>
        /// 返回上一个页面
        /// </summary>
        public void WebviewGoBack()
        {
            MyWebview.WebviewGoBack();
        }

        /// <summary>
        /// 加载下一个页面
        /// </summary>
        public void WebviewGoForward()
        {
            MyWebview.WebviewGoForward();
        }

        /// <summary>
        /// 检查是否上一个页面存在
        /// </summary>
        public bool WebviewCanGoBack()
        {
            return MyWebview.WebviewCanGoBack();
        }

        /// <summary>
        /// 查询是否下一个页面存在
        /// </summary>
        public bool WebviewCanGoForward()
        {
            return MyWebview.WebviewCanGoForward();
        }

        public void EvaluateJavaScript(string jsString, Action<object> completionHandler = null)
        {
            MyWebview.EvaluateJavaScript(jsString, completionHandler);
        }

        /// <summary>
        /// 初始化Web页面
        /// </summary>
        public void InitWebview(ILContent ilContent)
        {
            // A null content object leaves any existing view and the buttons untouched.
            if (ilContent == null)
            {
                return;
            }
            // Reading MyWebview creates the implementation if needed, so on supported platforms
            // the old native view is always disposed here before a new one is built.
            if (null != MyWebview)
            {
                MyWebview.Destroy();
            }
            // Keeps the panel from the content object. The web view canvas and the buttons are
            // looked up as its direct children.
            WebViewPanel = ilContent.WebViewPanel;
            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                // Only Windows builds a view here. The prefab is placed under the WebViewCanvas
                // child and becomes visible through WebViewPanel.
                ilContent.StartCoroutine(CreateWebview(WebViewPanel.transform.Find("WebViewCanvas")));
            }

            //返回
            WebViewPanel.transform.Find("btn_back").gameObject.GetComponent<Button>().gameObject.SetActive(false);
            //刷新
            WebViewPanel.transform.Find("btn_go").gameObject.GetComponent<Button>().gameObject.SetActive(false);
            //关闭
            var btnClose = WebViewPanel.transform.Find("btn_close").gameObject.GetComponent<Button>();
            btnClose.gameObject.SetActive(false);
            // The close button hides the view through the singleton, which also sends the close
            // event.
            btnClose.onClick.AddListener(() =>
            {
                HotSingleton<WebviewMgr>.Ins.SetWebviewActive(false);
            });
            WebViewPanel.transform.Find("btn_reload").gameObject.GetComponent<Button>().gameObject.SetActive(false);
            WebViewPanel.transform.Find("btn_loadUrl").gameObject.GetComponent<Button>().gameObject.SetActive(false);
        }
        protected override void Init()
        {
            
        }

        public override void Destroy()
        {
            
        }
    }

   
    /// <summary>
    /// Windows implementation backed by a Vuplex canvas prefab. _uniWebView is non-null only
    /// between CreateWebview and Destroy, and most methods do nothing without it.
    /// </summary>
    public class WindowWebview : IMyWebview
    {
        /// <summary>
        /// The prefab whose WebView does the loading, navigation and scripting. Unity's bool
        /// conversion on it also covers a destroyed object.
        /// </summary>
        CanvasWebViewPrefab _uniWebView;
        // Last known back and forward history state, refreshed whenever the page URL changes.
        bool _canGoBack;
        bool _canGoForward;
        public IEnumerator CreateWebview(Transform transform)
        {
            // A second call while a view exists only waits for the end of the frame.
            if (_uniWebView == null)
            {
                _uniWebView = CanvasWebViewPrefab.Instantiate();
                // Attaching before zeroing the offsets makes the prefab fill its parent rectangle.
                _uniWebView.transform.parent = transform;
                //像全屏一样在webview控件显示全屏
                RectTransform rectTransform = _uniWebView.transform as RectTransform;
                rectTransform.anchoredPosition3D = Vector3.zero;
                rectTransform.offsetMin = Vector2.zero;
                rectTransform.offsetMax = Vector2.zero;
                _uniWebView.transform.localScale = Vector3.one;

                _uniWebView.Initialized += (sender, e) => { };
                //初始化监听键盘。如果没有，报错：HandleKeyboardInput方法需要IWithKeyModifiers接口
                HardwareKeyboardListener.Instantiate().InputReceived += delegate (
                    object sender,
                    KeyboardInputEventArgs eventArgs
                )
                {
                    // Forwards modifier keys when the view implements IWithKeyModifiers, and plain
                    // key values otherwise.
                    var withKeyModifiersWebView = _uniWebView.WebView as IWithKeyModifiers;

                    if (withKeyModifiersWebView == null)
                    {
                        _uniWebView.WebView.HandleKeyboardInput(eventArgs.Value);
                    }
                    else
                    {
                        withKeyModifiersWebView.HandleKeyboardInput(eventArgs.Value, eventArgs.Modifiers);
                    }
                };

                // WebView is set only after the prefab initializes, so the event subscriptions
                // below wait for it.
                yield return new WaitUntil(() => _uniWebView.WebView != null);
                // Progress updates are forwarded with the event type name in ext1 and the progress
                // value.
                _uniWebView.WebView.LoadProgressChanged += (sender, eventArgs) =>
                {
                    WebviewEventResult eventResult = new WebviewEventResult();
                    eventResult.platform = (int)Application.platform;
                    eventResult.eventType = (int)WebviewEventType.EVENT_WEBVIEW_LOAD_PROGRESS;
                    eventResult.ext1 = eventArgs.Type.ToString();
                    eventResult.progress = eventArgs.Progress;

                    HotSingleton<WebviewMgr>.Ins.OnWebviewEventFunc(eventResult);
                };

                _uniWebView.WebView.UrlChanged += (sender, eventArgs) =>
                {
                    // The back and forward flags are refreshed on each URL change, so the cached
                    // answers follow navigation.
                    if (_uniWebView)
                    {
                        _uniWebView.WebView.CanGoBack(result => { _canGoBack = result; });
                        _uniWebView.WebView.CanGoForward(result => { _canGoForward = result; });
                    }
                    WebviewEventResult eventResult = new WebviewEventResult();
                    eventResult.platform = (int)Application.platform;
                    eventResult.eventType = (int)WebviewEventType.EVENT_WEBVIEW_LOAD_PAGE;
                    eventResult.url = eventArgs.Url;
                    eventResult.ext1 = eventArgs.Type.ToString();
                    eventResult.ext2 = eventArgs.Title;

                    HotSingleton<WebviewMgr>.Ins.OnWebviewEventFunc(eventResult);
                };
                // Text posted by the page goes unchanged into ext1, where WebviewMgr parses it as
                // JSON.
                _uniWebView.WebView.MessageEmitted += (sender, eventArgs) =>
                {
                    WebviewEventResult eventResult = new WebviewEventResult();
                    eventResult.platform = (int)Application.platform;
                    eventResult.eventType = (int)WebviewEventType.EVENT_WEBVIEW_MESSAGE;
                    eventResult.ext1 = eventArgs.Value;

                    HotSingleton<WebviewMgr>.Ins.OnWebviewEventFunc(eventResult);
                };


                // The view starts hidden until WebviewLoadUrl shows it.
                SetWebviewActive(false);
            }
            // Runs on both first creation and repeat calls before the coroutine ends.
            yield return new WaitForEndOfFrame();
        }

        public void SetWebviewActive(bool isActive)
        {
            //不能用isActive来判断是否是第一次激活，因为StartCoroutine后，SDKMgr.Instance.activeDefaultWebview可能尚未创建，
            //因此可能会创建2次webview渲染界面。改用把WebView的父父节点WebViewCanvas来设置为active。
            if (_uniWebView)
            {
                // Toggles the grandparent. When built through InitWebview, that is WebViewPanel,
                // the parent of WebViewCanvas.
                _uniWebView.transform.parent.parent.gameObject.SetActive(isActive);
            }
        }

        public void WebviewLoadUrl(string url)
        {
            if (_uniWebView)
            {
                // Loading a URL also shows the view, so callers need no separate activation call.
                _uniWebView.WebView.LoadUrl(url);
                SetWebviewActive(true);
            }
        }

        /// <summary>
        /// 刷新一下当前页面
        /// </summary>
        public void WebviewReload()
        {
            if (_uniWebView)
            {
                _uniWebView.WebView.Reload();
            }
        }

        /// <summary>
        /// 返回上一个页面
        /// </summary>
        public void WebviewGoBack()
        {
            if (_uniWebView)
            {
                _uniWebView.WebView.GoBack();
            }
        }

        /// <summary>
        /// 加载下一个页面
        /// </summary>
        public void WebviewGoForward()
        {
            if (_uniWebView)
            {
                _uniWebView.WebView.GoForward();
            }
        }

        /// <summary>
        /// 检查是否上一个页面存在
        /// </summary>
        public bool WebviewCanGoBack()
        {
            if (_uniWebView)
            {
                // The query is asynchronous, so the cached state is returned; it is refreshed here
                // and on every URL change.
                _uniWebView.WebView.CanGoBack(result =>
                {
                    _canGoBack = result;
                });
                return _canGoBack;
            }
            return false;
        }

        /// <summary>
        /// 查询是否下一个页面存在
        /// </summary>
        public bool WebviewCanGoForward()
        {
            if (_uniWebView && _uniWebView)
            {
                // Cached like WebviewCanGoBack, as the query is asynchronous.
                _uniWebView.WebView.CanGoForward(result =>
                {
                    _canGoForward = result;
                });
                return _canGoForward;
            }
            return false;
        }

        public void EvaluateJavaScript(string jsString, Action<object> completionHandler = null)
        {
            if (_uniWebView)
            {
                // Action<object> converts to Action<string> through delegate contravariance, so
                // the handler receives the script result as a string. A null handler is passed as
                // null.
                _uniWebView.WebView.ExecuteJavaScript(jsString, (Action<string>)completionHandler);
            }
        }

        public void Destroy()
        {
            if (_uniWebView)
            {
                // Disposes the native view and resets the cached history flags, so stale back and
                // forward answers are not returned.
                _uniWebView.WebView.Dispose();
                _canGoBack = false;
                _canGoForward = false;
                // Clearing the reference makes the next CreateWebview build a new prefab instead
                // of returning early.
                _uniWebView = null;
            }
        }
    }
}
