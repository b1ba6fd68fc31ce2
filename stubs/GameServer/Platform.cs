// Stands in for the game's server: finds its login port in the client's platform table (assets/data).
using System;
using System.IO;
using ILGame;

namespace GameServer
{
    public static class Platform
    {
        /// <summary>The port of the first platform row whose loginUrl is on 127.0.0.1.</summary>
        public static int LoginPort(string assets)
        {
            string file = Path.Combine(assets, "data", "ConfigPlatform.bin");
            using (var br = new BinaryReader(File.OpenRead(file)))
            {
                int num = br.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = br.ReadInt32();
                    var vo = new ConfigPlatformVO();
                    vo.readFromBytes(new BinaryReader(new MemoryStream(br.ReadBytes(count))));
                    if (Uri.TryCreate(vo.loginUrl, UriKind.Absolute, out Uri uri) && uri.Host == "127.0.0.1")
                        return uri.Port;
                }
            }
            throw new InvalidDataException("no platform row with a 127.0.0.1 loginUrl in " + file);
        }

        public static string FindRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "src", "Game.csproj"))) return dir.FullName;
            throw new DirectoryNotFoundException("src/Game.csproj not found; pass --assets DIR");
        }
    }
}
