using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The program as its user runs it: the host (host/, the README's start) as a process against the server
    /// stand-in, fed commands on standard input; its output is what the user sees. One process a run, so that
    /// each run starts the program afresh.
    /// </summary>
    public static class MainCity
    {
        /// <summary>The commands from the start to the main city for account (a new account makes its role, named name).</summary>
        public static string Enter(string account, string name)
        {
            // The enter button rests 5 seconds after a tap (LoginWindow.OnClickGo) before it takes the next.
            return "wait 4\nclick Middle/#1/closeButton\ntype pl_login/input_account " + account + "\nclick pl_login/btn_enterGame\nwait 5.2\n" +
                   "click pl_login/btn_enterGame\nwait 3\n" +
                   (name == null ? "" : "click player3\nwait 1\nclick goButton\nwait 2\ntype txt_name " + name +
                                        "\nclick goButton\nwait 2\nclick btn_village2\nclick btn_ok\nwait 4\n");
        }

        /// <summary>Runs the host once with these commands (then quit) and returns what it printed.</summary>
        public static string Run(string commands)
        {
            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
                WorkingDirectory = Repo.Root,
            };
            info.ArgumentList.Add(FindHost());
            info.Environment["GAME_ROOT"] = Repo.Root;
            using Process host = Process.Start(info);
            var stderr = host.StandardError.ReadToEndAsync();
            var stdout = host.StandardOutput.ReadToEndAsync();
            host.StandardInput.Write(commands + "\nquit\n");
            host.StandardInput.Close();
            if (!host.WaitForExit(180000)) host.Kill(true);
            return stdout.Result + stderr.Result;
        }

        /// <summary>The Host.dll that the build made.</summary>
        static string FindHost()
        {
            string bin = Path.Combine(Repo.Root, "host", "bin");
            string dll = Directory.Exists(bin)
                ? Directory.GetFiles(bin, "Host.dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                : null;
            Assert.True(dll != null, "host/bin/**/Host.dll: build the host first (dotnet build Game.sln)");
            return dll;
        }

        /// <summary>No exception in the host's output.</summary>
        public static void NoError(string output)
        {
            Assert.False(output.Contains("[Exception]") || output.Contains("error: "), output);
        }
    }
}
