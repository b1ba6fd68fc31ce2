using BrinoVex;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// The scene's content root made from root_assets/ILContent.prefab: it binds the view
    /// containers (stage, panels, windows) to its children, making a child where the prefab has
    /// none.
    /// </summary>
    public class ILContent : AView
    {
        private static ILContent s_current;

        public GameObject WebViewPanel { get; private set; }

        protected override void OnInit(object data)
        {
            // A new scene's content replaces the last one, as a scene load would.
            if (s_current != null) s_current.Destroy();
            s_current = this;
            Bind<StageMgr>("Stage");
            Bind<UIStageMgr>("UIStage");
            Bind<UIPanelMgr>("UIPanel");
            Bind<UIWinMgr>("UIWin");
            WebViewPanel = Child("WebViewPanel");
        }

        protected override void OnDestroy()
        {
            if (s_current == this) s_current = null;
            // The containers go with this object; free their single-instance slots.
            if (StageMgr.Ins != null) StageMgr.Ins.Destroy();
            if (UIStageMgr.Ins != null) UIStageMgr.Ins.Destroy();
            if (UIPanelMgr.Ins != null) UIPanelMgr.Ins.Destroy();
            if (UIWinMgr.Ins != null) UIWinMgr.Ins.Destroy();
        }

        private GameObject Child(string name)
        {
            var child = transform.Find(name);
            if (child != null) return child.gameObject;
            var go = new GameObject(name);
            go.transform.SetParent(transform, false);
            return go;
        }

        private void Bind<T>(string name) where T : AView, new()
        {
            new T().SetGameObject(Child(name), null);
        }
    }
}
