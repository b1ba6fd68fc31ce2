// Stands in for the game's server: starts the HTTP login server and the TCP game server on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// GameServer [--assets DIR] [--http PORT] [--tcp PORT]: the HTTP port defaults to the one in the
        /// platform table's 127.0.0.1 login URL, the TCP port to the HTTP port + 1. Runs until killed or
        /// until a "quit" line on standard input.
        /// </summary>
        public static int Main(string[] args)
        {
            string assets = null;
            int http = 0, tcp = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--assets": assets = args[i + 1]; break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--tcp": tcp = int.Parse(args[i + 1]); break;
                }
            }
            assets = assets ?? Path.Combine(Platform.FindRoot(), "assets");
            if (http == 0)
                http = Platform.LoginPort(assets);
            if (tcp == 0)
                tcp = http + 1;

            var game = new GameTcpServer(tcp);
            var login = new LoginHttpServer(http, tcp, assets);
            game.Start();
            login.Start();
            Console.WriteLine("GameServer: login http://127.0.0.1:{0}/  game tcp 127.0.0.1:{1}", http, tcp);

            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "quit") return 0;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
