// Stands in for the game's server: the accounts and their roles, kept in memory while the server runs.
using System;
using System.Collections.Concurrent;

namespace GameServer
{
    /// <summary>A role's state; partial: each feature's session file adds the fields that it keeps.</summary>
    public partial class Role
    {
        public int Id;
        public string Name;
        public int Model;
        public string Eye, Nose, Mouth;
        public int MapId, X, Y;
        public int Vit, Str, Tgh, Dex, Earth, Water, Fire, Wind;
    }

    public static class Accounts
    {
        public const int ServerId = 1;
        public const string ServerName = "Local";

        static int s_nextAccount = 10000;
        static int s_nextRole = 1000000;

        /// <summary>username -> session key handed out by the HTTP login.</summary>
        public static readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        public static readonly ConcurrentDictionary<string, int> AccountIds = new ConcurrentDictionary<string, int>();
        /// <summary>username -> its role on this server (one role an account).</summary>
        public static readonly ConcurrentDictionary<string, Role> Roles = new ConcurrentDictionary<string, Role>();

        public static int AccountId(string username)
        {
            return AccountIds.GetOrAdd(username, _ => System.Threading.Interlocked.Increment(ref s_nextAccount));
        }

        public static int NewRoleId()
        {
            return System.Threading.Interlocked.Increment(ref s_nextRole);
        }

        public static long NowSeconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
