using System.IO;

using UnityEngine;

namespace BrinoVex
{
    /// <summary>
    /// Reads config files from the assets folder (EngineLoop.AssetsRoot): the binary tables under
    /// data/ and the language files.
    /// </summary>
    public class ConfigMgr : HotSingleton<ConfigMgr>
    {
        protected override void Init()
        {
        }

        public override void Destroy()
        {
        }

        // The tables here are plain binary files, read whole whatever isBin says.
        public byte[] LoadBytesConfig(string path, bool isBin = true)
        {
            return File.ReadAllBytes(Path.Combine(EngineLoop.AssetsRoot, path));
        }

        // The full path of a language file, for XmlDocument.Load.
        public string LoadLanguage(string path)
        {
            return Path.Combine(EngineLoop.AssetsRoot, path);
        }
    }
}
