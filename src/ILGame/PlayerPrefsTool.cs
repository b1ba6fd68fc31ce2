using BrinoVex;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// Local settings in PlayerPrefs; the Role ones are kept apart per role as "key_roleId".
    /// </summary>
    public static class PlayerPrefsTool
    {
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        /// <summary>
        /// roleKey, when given, is the whole key already made ("key_roleId").
        /// </summary>
        public static int GetRoleInt(string key, int defaultValue = 0, string roleKey = "")
        {
            return PlayerPrefs.GetInt(string.IsNullOrEmpty(roleKey) ? RoleKey(key) : roleKey, defaultValue);
        }

        public static void SetRoleInt(string key, int value)
        {
            PlayerPrefs.SetInt(RoleKey(key), value);
        }

        private static string RoleKey(string key)
        {
            return string.Format("{0}_{1}", key, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId);
        }
    }
}
