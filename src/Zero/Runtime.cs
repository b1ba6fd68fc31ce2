using System.IO;
using LitJson;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// What the launcher knows about this run: channel, version, resource folders and versions.
    /// </summary>
    public class Runtime
    {
        public static readonly Runtime Ins = new Runtime();

        /// <summary>
        /// Distribution channel id; 0 is the plain desktop build.
        /// </summary>
        public int Channel;

        public string Version = Application.version;

        /// <summary>
        /// Resource server address: the local setting.json's netResDir.
        /// </summary>
        public string netResDir
        {
            get { return setting?.netResDir ?? ""; }
        }

        /// <summary>
        /// The resource server's res.json; none on this build.
        /// </summary>
        public ResVerModel netResVer;

        /// <summary>
        /// Folder of the local resources (the assets/ folder here).
        /// </summary>
        public string localResDir
        {
            get { return EngineLoop.AssetsRoot; }
        }

        /// <summary>
        /// The local res.json, or null when there is none.
        /// </summary>
        public ResVerModel localResVer
        {
            get
            {
                string file = Path.Combine(localResDir, "res.json");
                return File.Exists(file) ? new ResVerModel(JsonMapper.ToObject<ResVerVO>(File.ReadAllText(file))) : null;
            }
        }

        /// <summary>
        /// The local setting.json, or null when there is none.
        /// </summary>
        public SettingVO setting
        {
            get
            {
                string file = Path.Combine(localResDir, "setting.json");
                return File.Exists(file) ? JsonMapper.ToObject<SettingVO>(File.ReadAllText(file)) : null;
            }
        }
    }
}
