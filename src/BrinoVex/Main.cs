/*
 * Starts the game logic after linking view names to their types. Startup first runs
 * ViewAutoRegister once, which builds its single instance and registers a fixed list of asset
 * bundle and view name pairs with ViewFactory. Names whose type cannot be found are skipped and
 * only logged in the editor. Then GameMain is constructed.
 */
using ILGame;
using System;
using UnityEngine;
using Zero;
namespace BrinoVex
{
    class ViewAutoRegister
    {
        /// <summary>
        /// 是否已经注册
        /// </summary>
        public static bool IsRegistered
        {
            get
            {
                // True once Register has built the instance, since registration happens inside the
                // constructor.
                if (_ins != null) return true;
                return false;
            }
        }
        /// <summary>
        /// 开始注册
        /// </summary>
        public static void Register()
        {
            // Guards repeat calls so the pairs are registered only once.
            if (_ins == null)
                _ins = new ViewAutoRegister();
        }
        private static ViewAutoRegister _ins;//单例
        /// <summary>
        /// 构造时自动注册
        /// </summary>
        private ViewAutoRegister()
        {
            // Each pair gives the bundle and the view name; the view name must match a class in
            // the ILGame namespace.
            R("root_assets.ab", "ILContent");
            R("root_assets.ab", "UniWebView");
            R("root_assets.ab", "UniWebViewSafeBrowsing");
            R("common.ab", "FightOperateUI");
            R("common.ab", "LoadingPanel");
            R("common.ab", "TipsItem");
            R("common.ab", "TipsNumberUp");
            R("common.ab", "TipsWord");
            R("common.ab", "WarningPopup");
            R("login.ab", "MenuPanel");
            R("login.ab", "StartupPanel");
        }
        /// <summary>
        /// 根据包路径+UI名字 注册Unity界面与对应Type的关系
        /// </summary>
        /// <param name="abName">包 比如"root_assets.ab"、 "common.ab"、 "login.ab"</param>
        /// <param name="viewName">UI名字，比如"StartUpPanel"、 "LoadingPanel"</param>
        void R(string abName, string viewName)
        {
            // Type.GetType with a plain name searches only the calling assembly and the core
            // library, so views defined elsewhere will not be found.
            string typeName = "ILGame." + viewName;
            var type = Type.GetType(typeName);
            if (type != null)
            {
                // type.Name drops the namespace, so the key equals viewName.
                ViewFactory.Register(abName, type.Name, type);
            }
            else
            {
                // Outside the editor a missing type is skipped silently.
                if (GameStone.PathUtils.IsEditor)
                    Debug.Log(("[{0}/{1}.prefab]没有找到匹配的类[{2}]").Orange(abName, viewName, typeName));
            }
        }
    }
}

namespace BrinoVex
{
    public class Main
    {
        public static void Startup()
        {
            // Registration runs before GameMain so views are already registered by the time it is
            // constructed.
            ViewAutoRegister.Register();
            $"游戏逻辑启动@@@@@@@@@@@@@@@@".Zero2();
            new GameMain();
        }
    }
}
