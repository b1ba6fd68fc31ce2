/*
 * Keeps a server timestamp: ClockDataMgr owns one ClockTime, resets it from the time carried by
 * the ROLE_LOGIN_RESULT event, and lets callers move it forward by a delta. Init adds the listener
 * and Destroy removes it, so each Init needs a matching Destroy.
 */
using BrinoVex;

namespace ILGame
{
    public class ClockTime
    {
        public ClockTime()
        {
            ServerTimeStamp = 0;
        }

        public long ServerTimeStamp { get; set; }

        public void addTime(int delta)
        {
            this.ServerTimeStamp += delta;

        }


    }

    public class ClockDataMgr : HotSingleton<ClockDataMgr>
    {
        public ClockTime ClockInfo;

        protected override void Init()
        {
            ClockInfo = new ClockTime();
            EventDispatcher.AddEventListener<int, long>(EventID.ROLE_LOGIN_RESULT, onTimeUpdate);
        }

        public override void Destroy()
        {
            EventDispatcher.RemoveEventListener<int, long>(EventID.ROLE_LOGIN_RESULT, onTimeUpdate);
        }

        public void InitTime(long timestamp)
        {
            ClockInfo.ServerTimeStamp = timestamp;
        }

        public void UpdateTime(int ms)
        {
            ClockInfo.addTime(ms);
        }

        /// <summary>
        /// The status is ignored, so every login result, whatever its status, overwrites the stored
        /// time.
        /// </summary>
        void onTimeUpdate(int status, long time)
        {
            InitTime(time);
        }
    }
}
