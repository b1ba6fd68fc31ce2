using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The role's screens, settings and GM commands, from the main city, with the server stand-in answering.</summary>
    public class RoleTests
    {
        static void Step(double seconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.Step(1f / 30f);
                Thread.Sleep(5);
            }
        }

        /// <summary>The object at a path of child names below the root, else the shown one whose path ends so (the last opened first).</summary>
        static GObject Find(string path, GObject from = null)
        {
            from ??= GRoot.inst;
            string[] names = path.Split('/');
            GObject at = from;
            foreach (string n in names)
            {
                var com = at as GComponent;
                at = com == null ? null : n.StartsWith("#") ? com.GetChildAt(int.Parse(n.Substring(1))) : com.GetChild(n);
                if (at == null) break;
            }
            if (at != null) return at;
            if (from is GComponent c)
                for (int i = c.numChildren - 1; i >= 0; i--)
                    if (c.GetChildAt(i).visible && Find(path, c.GetChildAt(i)) is GObject hit) return hit;
            return null;
        }

        static string Dump(GObject o, string ind) { string s = ind + o.name + " " + o.GetType().Name + (o.visible ? "" : " [hidden]") + "\n"; if (o.visible && o is GComponent c && ind.Length < 8) for (int i = 0; i < c.numChildren; i++) s += Dump(c.GetChildAt(i), ind + "  "); return s; }
        static string Text(string path) => Find(path)?.text;

        static void Click(string path, double wait = 0.5)
        {
            GObject obj = Find(path);
            Assert.True(obj != null, "not found: " + path + "\n" + Dump(GRoot.inst, ""));
            obj.onClick.Call();
            Step(wait);
        }

        static void Type(string path, string text)
        {
            var input = (GTextInput)Find(path);
            input.text = text;
            input.onChanged.Call();
        }

        /// <summary>A proxy of ProxyMgr (internal to the game), to send what a screen sends.</summary>
        static object Proxy(string name)
        {
            Type mgr = typeof(RoleWindow).Assembly.GetType("ILGame.ProxyMgr");
            object ins = typeof(BrinoVex.HotSingleton<>).MakeGenericType(mgr).GetProperty("Ins").GetValue(null);
            return mgr.GetField(name).GetValue(ins);
        }

        /// <summary>Starts the game, logs in as a new account, creates its role and waits for the main city.</summary>
        static ServerProcess EnterMainCity()
        {
            var server = ServerProcess.Start();
            EngineLoop.Reset();
            EngineLoop.AssetsRoot = Repo.Assets;
            EngineLoop.PersistentRoot = Directory.CreateTempSubdirectory("game-run").FullName;
            BrinoVex.Main.Startup();
            Step(4);
            Type("pl_login/input_account", "role" + Environment.TickCount);
            Click("pl_login/btn_enterGame", 1);
            Click("pl_login/btn_enterGame", 3);
            Click("goButton", 2);
            Click("goButton", 2);
            Click("btn_village1", 1);
            Click("btn_ok", 4);
            Assert.True(Singleton<WindowManager>.Instance.IsOpenWindow<MainCityNewWindow>(), server.Log);
            return server;
        }

        /// <summary>Sends the GM window's command number <paramref name="index"/> with its parameters.</summary>
        static void Gm(int index, params string[] args)
        {
            Click("GmBtn");
            Click("GmBtnList/#" + index);
            for (int i = 0; i < args.Length; i++) Type("paramList/#" + i + "/ParamInput", args[i]);
            Click("SendBtn", 1);
            Click("GmBtn");
        }

        [Fact]
        public void GmLevelsGivePointsThatTheRoleScreenAddsAndMoreThanFreeIsRefused()
        {
            using var server = EnterMainCity();
            Gm(3, "2");
            Click("roleInfoView/cnt_head", 2);
            Assert.Equal("[color=#FFFFFF]Lv.3[/color]", Text("cnt_base/txt_level"));
            Assert.Equal("8", Text("cnt_base/txt_point"));

            Click("cnt_base/btn_add_point", 2);
            Click("btn_vit_r");
            Click("btn_vit_r");
            Click("btn_str_r");
            Assert.Equal("5", Text("txt_point"));
            Click("sureButton", 2);
            Assert.Equal("2", Text("cnt_baseAtrris/txt_vit"));
            Assert.Equal("16", Text("cnt_baseAtrris/txt_str"));
            Assert.Equal("5", Text("cnt_base/txt_point"));

            // More than the free points: the stand-in refuses and nothing changes.
            object login = Proxy("loginProxy");
            login.GetType().GetMethod("ReqAddPoint").Invoke(login, new object[] { 6, 0, 0, 0 });
            Step(2);
            Assert.Equal("2", Text("cnt_baseAtrris/txt_vit"));
            Assert.Equal("5", Text("cnt_base/txt_point"));
        }
    }
}
