// Stands in for the game's server: finds its login port in the client's platform table, and reads the client's
// config tables (assets/data) for the features' answers.
using System;
using System.Collections.Generic;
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

        /// <summary>The rows of one of the client's config tables (assets/data/table.bin), each read as the client reads it.</summary>
        public static List<T> Rows<T>(string table, Func<BinaryReader, T> read)
        {
            var rows = new List<T>();
            using (var br = new BinaryReader(File.OpenRead(Path.Combine(FindRoot(), "assets", "data", table + ".bin"))))
                for (int n = br.ReadInt32(); n > 0; n--)
                    rows.Add(read(new BinaryReader(new MemoryStream(br.ReadBytes(br.ReadInt32())))));
            return rows;
        }

        public static List<T> Rows<T>(string table, Action<T, BinaryReader> read) where T : new()
        {
            return Rows(table, br => { var vo = new T(); read(vo, br); return vo; });
        }

        /// <summary>The rows of a config table by their key (a later row with the same key wins).</summary>
        public static Dictionary<int, T> Read<T>(string table, Action<T, BinaryReader> read, Func<T, int> key) where T : new()
        {
            var rows = new Dictionary<int, T>();
            foreach (T vo in Rows(table, read)) rows[key(vo)] = vo;
            return rows;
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
