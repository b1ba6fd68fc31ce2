using UnityEngine;

namespace Zero
{
    public static class ZeroConst
    {
        /// <summary>
        /// Where copied resources live at run time.
        /// </summary>
        public static string StreamingRootPath
        {
            get { return Application.persistentDataPath; }
        }
    }
}
