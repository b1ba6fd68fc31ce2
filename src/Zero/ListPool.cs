using System.Collections.Generic;

namespace Zero
{
    /// <summary>
    /// Reuses lists: Get a cleared list, Release it when done.
    /// </summary>
    public static class ListPool<T>
    {
        private static readonly Stack<List<T>> s_pool = new Stack<List<T>>();

        public static List<T> Get()
        {
            return s_pool.Count > 0 ? s_pool.Pop() : new List<T>();
        }

        public static void Release(List<T> list)
        {
            list.Clear();
            s_pool.Push(list);
        }
    }
}
