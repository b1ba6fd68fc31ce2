using System;
using System.IO;
using Xunit;

// The project's classes keep static state (singletons, the frame loop): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>The checkout's root folder: the one that holds src/Game.csproj.</summary>
    public static class Repo
    {
        public static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("GAME_ROOT");
                if (!string.IsNullOrEmpty(env)) return env;
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "src", "Game.csproj")))
                    dir = dir.Parent;
                return dir?.FullName ?? throw new DirectoryNotFoundException("src/Game.csproj not found above " + AppContext.BaseDirectory);
            }
        }

        public static string Assets => Path.Combine(Root, "assets");

        /// <summary>
        /// Loads the config tables from assets/data unless this test process has loaded them (a test's own load or
        /// a start): a second load throws, as ConfigNpcMgr.complete says.
        /// </summary>
        public static void LoadConfig()
        {
            try
            {
                BrinoVex.HotSingleton<ILGame.ConfigPlatformMgr>.Ins.getVO(1);  // throws until its table is loaded
            }
            catch (NullReferenceException)
            {
                UnityEngine.EngineLoop.AssetsRoot = Assets;
                ILGame.ConfigMgrRegister.loadConfigData();
                ILGame.ConfigMgrRegister.afterLoadConfigData();
            }
        }
    }
}
