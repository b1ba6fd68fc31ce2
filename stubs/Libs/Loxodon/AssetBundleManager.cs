// Stand-in for Loxodon Framework's asset bundle manager (not on this machine): only the folder that bundles are read from.
namespace Loxodon.Framework.Asset.AssetBundles
{
    public static class AssetBundleManager
    {
        public static string DataPath => UnityEngine.Application.persistentDataPath;
    }
}
