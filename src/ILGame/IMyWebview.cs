/*
 * Declares the contract for an embedded web view: creation returns an IEnumerator to run as a
 * coroutine under a Transform, plus showing, URL loading, history navigation, JavaScript
 * evaluation with an optional callback and destruction.
 */
using System;
using System.Collections;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// 网页视图接口
    /// </summary>
    public interface IMyWebview
    {
        IEnumerator CreateWebview(Transform transform);
        void SetWebviewActive(bool isActive);
        void WebviewLoadUrl(string url);
        void WebviewReload();
        void WebviewGoBack();
        void WebviewGoForward();
        bool WebviewCanGoBack();
        bool WebviewCanGoForward();
        void EvaluateJavaScript(string jsString, Action<object> completionHandler = null);
        void Destroy();
    }
}
