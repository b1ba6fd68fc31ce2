/*
 * Base class for caches whose init resets their state; construction runs init once, and clearCache
 * runs it again.
 */
namespace ILGame
{
    internal class BaseCache
    {
        public BaseCache()
        {
            init();
        }

        public virtual void init()
        {
        }

        public virtual void clearCache()
        {
            init();
        }
    }
}
