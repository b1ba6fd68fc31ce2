using System;

namespace BrinoVex
{
    /// <summary>
    /// Lazily created singleton of the hot-update code; Init runs once on first access.
    /// </summary>
    public class HotSingleton<T> where T : class
    {
        private static T s_ins;

        public static T Ins
        {
            get
            {
                if (s_ins == null)
                {
                    s_ins = (T)Activator.CreateInstance(typeof(T), true);
                    (s_ins as HotSingleton<T>)?.Init();
                }
                return s_ins;
            }
        }

        public static T GetIns()
        {
            return Ins;
        }

        /// <summary>
        /// Drops the instance; the next access builds a new one.
        /// </summary>
        public static void ResetIns()
        {
            s_ins = null;
        }

        protected virtual void Init()
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
