/*
 * Loads typed assets from asset bundles through the single shared instance Ins. Each bundle is
 * opened from file the first time its name is asked for and kept in m_bundles, so later loads from
 * it skip the file.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Loads assets from asset bundles (folders under the assets root here).
    /// </summary>
    public class ResMgr
    {
        public static readonly ResMgr Ins = new ResMgr();

        private readonly Dictionary<string, AssetBundle> m_bundles = new Dictionary<string, AssetBundle>();

        public T Load<T>(string abName, string assetName) where T : Object
        {
            AssetBundle bundle;
            if (!m_bundles.TryGetValue(abName, out bundle))
            {
                bundle = AssetBundle.LoadFromFile(abName);
                m_bundles[abName] = bundle;
            }
            return bundle.LoadAsset<T>(assetName);
        }
    }
}
