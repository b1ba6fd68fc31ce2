namespace GameStone
{
    public static class PathUtils
    {
        /// <summary>
        /// True when running inside the Unity editor.
        /// </summary>
        public static bool IsEditor
        {
            get { return UnityEngine.Application.isEditor; }
        }
    }
}
