/*
 * A singleton whose Init and Destroy are both empty; it holds no state.
 */
using BrinoVex;

namespace ILGame
{
    class MapCache : HotSingleton<MapCache>
    {
        public override void Destroy()
        {
        }

        protected override void Init()
        {
        }
    }
}
