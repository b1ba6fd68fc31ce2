// Stand-in for UnityEngine.AssetBundle (Unity isn't on this machine): a bundle is a folder (or file name) under EngineLoop.AssetsRoot; its assets load like Resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        private string m_root;

        /// <summary>
        /// A missing or already loaded bundle still gives a new bundle here, whereas Unity returns
        /// null.
        /// </summary>
        private static AssetBundle Open(string path)
        {
            string full = Path.IsPathRooted(path) ? path : Path.Combine(EngineLoop.AssetsRoot ?? "", path);
            // A bundle file stands for the folder of the same name without its extension.
            string root = Directory.Exists(full) ? full : Path.Combine(Path.GetDirectoryName(full), Path.GetFileNameWithoutExtension(full));
            var b = new AssetBundle { m_root = root, name = Path.GetFileName(path) };
            s_loaded.Add(b);
            return b;
        }

        public static AssetBundle LoadFromFile(string path) => Open(path);
        /// <summary>
        /// The crc and offset are ignored here; Unity checks a non-zero crc and reads from the
        /// offset.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) => Open(path);

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public Object LoadAsset(string name, Type type) => AssetStore.Load(m_root, name, type);
        public AssetBundleRequest LoadAssetAsync(string name) => new AssetBundleRequest(LoadAsset(name));
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object => new AssetBundleRequest(LoadAsset<T>(name));
        public AssetBundleRequest LoadAssetAsync(string name, Type type) => new AssetBundleRequest(LoadAsset(name, type));
        public bool Contains(string name) => AssetStore.FindFile(m_root, name) != null;

        public void Unload(bool unloadAllLoadedObjects) { s_loaded.Remove(this); }
    }

    public class AssetBundleRequest : ResourceRequest
    {
        internal AssetBundleRequest(Object asset) : base(asset) { }
    }
}
