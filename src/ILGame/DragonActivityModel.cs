/*
 * Caches the latest dragon info reply and sends it to the UI. If the dragon tide window is already
 * open, it fires an update event; otherwise it opens that window. Destroy drops the cache, so
 * GetDragonData returns null until the next update.
 */
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class DragonActivityModel : HotSingleton<DragonActivityModel>
    {
        private AckDragonInfo _dragonInfo;
        protected override void Init()
        {
        }
        public override void Destroy()
        {
            _dragonInfo = null;
        }
        public void UpdateDragonData(AckDragonInfo data)
        {
            _dragonInfo = data;
            if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(DragonTideActivityWindow)))
            {
                EventID.AckDragonInfo_Update.gameEventNotifyAll();
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<DragonTideActivityWindow>();
            }
        }

        public AckDragonInfo GetDragonData()
        {
            if (_dragonInfo != null)
            {
                return _dragonInfo;
            }
            else
            {
                return null;
            }
        }
    }
}
