using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensLoginThatAsksTheLoginServer()
        {
            using var server = ServerProcess.Start();
            // The config tables load, the packages are added, then the login screen opens and asks the
            // login server (at the platform row's 127.0.0.1 address) for the recommended server.
            string output = MainCity.Run("wait 8\ntree LoginWindow\n");
            MainCity.NoError(output);
            Assert.Contains("OpenWinClass:LoginWindow", output);
            Assert.Contains("btn_enterGame (GButton)", output);
            Assert.True(server.Saw("/official/login"), server.Log);
        }
    }

    /// <summary>stubs/GameServer run as a process (on the port that the platform table names), killed at the end.</summary>
    public sealed class ServerProcess : IDisposable
    {
        readonly Process m_process;
        readonly ConcurrentQueue<string> m_lines = new ConcurrentQueue<string>();

        public string Log => string.Join("\n", m_lines);
        public bool Saw(string text) => m_lines.Any(l => l.Contains(text));

        ServerProcess(string dll)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardInput = true, UseShellExecute = false };
            info.ArgumentList.Add(dll);
            info.ArgumentList.Add("--assets");
            info.ArgumentList.Add(Repo.Assets);
            m_process = Process.Start(info);
            m_process.OutputDataReceived += (s, e) => { if (e.Data != null) m_lines.Enqueue(e.Data); };
            m_process.BeginOutputReadLine();
        }

        public static ServerProcess Start()
        {
            var server = new ServerProcess(FindDll());
            var clock = Stopwatch.StartNew();
            while (!server.Saw("GameServer:") && !server.m_process.HasExited && clock.Elapsed.TotalSeconds < 30)
                Thread.Sleep(20);
            Assert.True(server.Saw("GameServer:"), "the server stand-in did not start:\n" + server.Log);
            return server;
        }

        /// <summary>GAME_SERVER_DLL, else the one that `dotnet test Game.sln` built, else a build into a temp folder.</summary>
        static string FindDll()
        {
            string env = Environment.GetEnvironmentVariable("GAME_SERVER_DLL");
            if (!string.IsNullOrEmpty(env)) return env;
            string project = Path.Combine(Repo.Root, "stubs", "GameServer");
            string built = Directory.Exists(Path.Combine(project, "bin"))
                ? Directory.GetFiles(Path.Combine(project, "bin"), "GameServer.dll", SearchOption.AllDirectories)
                    .OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                : null;
            if (built != null) return built;
            string art = Path.Combine(Path.GetTempPath(), "game-server-build");
            var build = Process.Start("dotnet", new[] { "build", Path.Combine(project, "GameServer.csproj"), "--artifacts-path", art, "-v", "q" });
            build.WaitForExit();
            return Directory.GetFiles(art, "GameServer.dll", SearchOption.AllDirectories).First();
        }

        public void Dispose()
        {
            if (!m_process.HasExited) m_process.Kill(true);
            m_process.Dispose();
        }
    }
}
