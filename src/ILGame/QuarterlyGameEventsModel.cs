using BrinoVex;
using ProtoVO;

namespace ILGame
{
    /// <summary>
    /// Holds only the brawl PK status; Init and Destroy leave it untouched.
    /// </summary>
    class QuarterlyGameEventsModel : HotSingleton<QuarterlyGameEventsModel>
    {
        public int BrawlPKStatus = 0;

        protected override void Init()
        {
            
        }

        public override void Destroy()
        {
            
        }
    }
}
