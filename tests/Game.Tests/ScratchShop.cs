using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using FairyGUI;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class ScratchShop
    {
        readonly ITestOutputHelper m_out;
        public ScratchShop(ITestOutputHelper o) { m_out = o; }

        static bool StepUntil(Func<bool> done, double seconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.Step(1f / 30f);
                if (done()) return true;
                Thread.Sleep(5);
            }
            return false;
        }

        static void Dump(GObject o, string ind, TextWriter w)
        {
            w.WriteLine(ind + o.name + " (" + o.GetType().Name + ")" + (o.visible ? "" : " [hidden]") + (string.IsNullOrEmpty(o.text) ? "" : " '" + o.text + "'"));
            if (o is GComponent c && o.visible) for (int i = 0; i < c.numChildren; i++) Dump(c.GetChildAt(i), ind + "  ", w);
        }

        [Fact]
        public void Scratch()
        {
            var sw = new StringWriter(); Console.SetOut(sw);
            EngineLoop.Reset();
            EngineLoop.AssetsRoot = Repo.Assets;
            EngineLoop.PersistentRoot = Directory.CreateTempSubdirectory("game-run").FullName;
            BrinoVex.Main.Startup();
            var windows = Singleton<WindowManager>.Instance;
            StepUntil(() => windows.IsOpenWindow<LoginWindow>(), 30);
            string which = Environment.GetEnvironmentVariable("SCRATCH") ?? "shop";
            try
            {
                if (which == "shop") windows.Open<ShopWindow>();
                if (which == "rank") windows.Open<RankingAchievementWindow>();
                if (which == "vip") windows.Open<VipWindow>();
                if (which == "recharge") windows.Open<RechargeWindow>();
                if (which == "auction") windows.Open<AuctionNewWindow>();
                StepUntil(() => false, 2);
            }
            catch (Exception e) { m_out.WriteLine(e.ToString()); }
            var tw = new StringWriter(); Dump(GRoot.inst, "", tw);
            File.WriteAllText("/tmp/shop/scratch.txt", sw.ToString() + "\n----TREE\n" + tw.ToString());
        }
    }
}
