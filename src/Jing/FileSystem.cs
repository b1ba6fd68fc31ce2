/*
 * Builds one path or URL from its parts with a single "/" between each pair, skipping null or
 * empty parts.
 */
namespace Jing
{
    public static class FileSystem
    {
        /// <summary>
        /// Joins path parts with "/" (URLs too), e.g. ("http://a/res", "setting.json").
        /// </summary>
        public static string CombinePaths(params string[] paths)
        {
            string result = "";
            for (int i = 0; i < paths.Length; i++)
            {
                string p = paths[i];
                if (string.IsNullOrEmpty(p)) continue;
                if (result.Length == 0) result = p;
                else result = result.TrimEnd('/', '\\') + "/" + p.TrimStart('/', '\\');
            }
            // Empty when no part has text.
            return result;
        }
    }
}
