/*
 * Holds one monthly card's state from a PBMonthCardInfo message, with times stored in seconds.
 */
using ProtoVO;
using BrinoVex;
namespace ILGame
{
    public class MonthlyCardInfo
    {
        int configId;
        bool isBuy;
        bool dayReward;
        int endTime;
        int lastTime;
        int updateTime;
        public int ConfigId { get { return configId; } }
        public bool IsBuy { get { return isBuy; } }
        public bool DayReward { get { return dayReward; } }
        public int EndTime { get { return endTime;} }
        public int LastTime
        {
            // Counts down from the stored value: 3600 with 600 seconds elapsed since updateData
            // gives 3000. A stored -1 also has elapsed time subtracted.
            get { return lastTime - (ZeroTimerManager.Ins.ServerTime - updateTime); }
        }

        public void updateData(PBMonthCardInfo data)
        {
            configId = data.ConfigId;
            dayReward = data.DayReward;
            isBuy = data.IsBuy;
            // A value of -1 is kept as it is; any other value is milliseconds converted down to
            // seconds.
            if (data.EndTime == -1)
            {
                endTime = -1;
            }
            else
            {
                endTime = (int)(data.EndTime / 1000);
            }
            if (data.LastTime == -1)
            {
                lastTime = -1;
            }
            else
            {
                lastTime = (int)(data.LastTime / 1000);
            }
            
            updateTime = ZeroTimerManager.Ins.ServerTime;
        }
    }
}
