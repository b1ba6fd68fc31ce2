using System;

namespace Zero
{
    /// <summary>
    /// Marks a hot-update config class with its editor menu path and its data file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ZeroHotConfigAttribute : Attribute
    {
        public string MenuPath;
        public string AssetPath;

        public ZeroHotConfigAttribute(string menuPath, string assetPath)
        {
            MenuPath = menuPath;
            AssetPath = assetPath;
        }
    }
}
