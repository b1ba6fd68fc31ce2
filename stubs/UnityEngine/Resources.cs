// Stand-in for UnityEngine.Resources (Unity isn't on this machine): loads from EngineLoop.AssetsRoot; a missing prefab, texture or sprite is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        /// <summary>
        /// A missing file gives a blank placeholder here, unlike Unity, whose Resources.Load
        /// returns null when nothing is found at the path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance) => AssetStore.Load(EngineLoop.AssetsRoot, path, systemTypeInstance);

        /// <summary>
        /// The asset is loaded during this call, unlike Unity, which loads it over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest(Load(path, typeof(T)));
        public static ResourceRequest LoadAsync(string path) => new ResourceRequest(Load(path));
        public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest(Load(path, type));
        /// <summary>
        /// Nothing is unloaded, unlike Unity, which frees unreferenced assets.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; }
        public Object asset { get; }
    }

    // Finds a named asset under a folder and makes the object that stands for it.
    internal static class AssetStore
    {
        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static string FindFile(string root, string path)
        {
            string full = Path.Combine(root ?? "", path);
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(full);
            foreach (var f in Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), stem, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        public static Object Load(string root, string path, Type type)
        {
            string file = FindFile(root, path);
            string name = Path.GetFileNameWithoutExtension(path);
            if (type == typeof(TextAsset) || (type == typeof(Object) && file != null && IsText(file)))
                return file != null ? new TextAsset(File.ReadAllBytes(file)) { name = name } : null;
            string key = type.FullName + "|" + Path.Combine(root ?? "", path);
            if (s_cache.TryGetValue(key, out var cached) && cached) return cached;
            var o = Placeholder(type, name);
            if (o != null) s_cache[key] = o;
            return o;
        }

        private static bool IsText(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".txt": case ".bytes": case ".json": case ".xml": case ".csv": case ".bin": case ".lua": return true;
                default: return false;
            }
        }

        public static Object Placeholder(Type type, string name)
        {
            Object o;
            if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(name);
            else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(2, 2);
            else if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(2, 2), new Rect(0f, 0f, 2f, 2f), new Vector2(0.5f, 0.5f));
            else if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
            else if (type.IsAbstract || type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            else o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        public static void Clear() { s_cache.Clear(); }
    }
}
