/*
 * Holds one activity's state from a PBActivityInfo message and counts down its remaining seconds.
 * Init copies the message fields and rebuilds the reward list. For a positive endTime, it keeps a
 * one-second repeating timer that refreshes NowRemainTime and raises ACTIVITY_COMMON_DEL once the
 * time reaches zero. Subclasses extend Init and TimeDownCallBack.
 */
using System.Collections.Generic;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class ActivityInfo
    {
        protected int configId;
        protected ActivityType activityType;
        protected int process;
        protected int rewardState;
        protected List<Reward> rewardList;
        protected long startTime;
        protected long endTime;
        protected bool isShow;

        private long updateTime;
        /// <summary>
        /// Elapsed ServerTime since the last Init, not a stored timestamp.
        /// </summary>
        public long UpdateTime
        {
            get { return ZeroTimerManager.Ins.ServerTime - updateTime; }
        }

        public virtual void Init(ProtoVO.PBActivityInfo data)
        {
            UnityEngine.Debug.Log($"Init_____________  {data.ConfigId}");
            configId = data.ConfigId;
            process = data.Process;
            rewardState = data.RewardState;
            activityType = (ActivityType)data.ActivityType;
            startTime = data.StartTime;
            endTime = data.EndTime;
            extend1 = data.Extend1;
            extend2 = data.Extend2;
            extend3 = data.Extend3;
            extend4 = data.Extend4;
            isShow = data.IsShow;
            // The existing list object is cleared and reused, so callers holding RewardList see
            // the new rewards.
            if (rewardList == null)
                rewardList = new List<Reward>();
            else
                rewardList.Clear();
            for (int i = 0; i < data.Rewards.Count; i++)
            {
                Reward reward = new Reward();
                reward.Init(data.Rewards[i]);
                rewardList.Add(reward);
            }
            updateTime = ZeroTimerManager.Ins.ServerTime;
            if (endTime > 0)
            {
                // endTime is in milliseconds, so remaining seconds = (endTime - ServerTime_Ms) /
                // 1000; for example, 500000 and 410000 give 90. The value is capped at
                // int.MaxValue, and a past endTime stays negative here until the first tick clamps
                // it.
                long remainTime = (endTime - ZeroTimerManager.Ins.ServerTime_Ms) / 1000;
                m_nowRemainTime = remainTime < int.MaxValue ? (int)remainTime : int.MaxValue;
                // An existing timer is kept across repeated Init calls, so each instance runs at
                // most one timer.
                if (m_timer == null)
                    m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeDownCallBack);
            }
            else
                clearTimer();
        }

        public ActivityType ActType{ get { return activityType; } }
        public int ConfigId{ get { return configId; } }
        public int Process { get { return process; } }
        public ActivityRewardState RewardState  { get { return (ActivityRewardState)rewardState; } }
        public long StartTime{ get { return startTime; } }
        public long EndTime{ get { return endTime; } }

        protected Zero.FixedTimer m_timer;
        protected int m_nowRemainTime = 0;
        public int NowRemainTime { get { return m_nowRemainTime; } }

        protected string extend1 = "";
        protected string extend2 = "";
        protected string extend3 = "";
        protected string extend4 = "";

        public string Ext1 { get { return extend1; } set { extend1 = value; } }
        public string Ext2 { get { return extend2; } }
        public string Ext3 { get { return extend3; } }
        public string Ext4 { get { return extend4; } }
        public bool IsShow { get { return isShow; } }

        public List<Reward> RewardList { get { return rewardList; } }

        /// <summary>
        /// Called each second by the timer; at zero it stops the timer and raises
        /// ACTIVITY_COMMON_DEL with the activity type as its argument.
        /// </summary>
        protected virtual void TimeDownCallBack(Zero.FixedTimer fixedTimer)
        {
            long remainTime = (endTime - ZeroTimerManager.Ins.ServerTime_Ms) / 1000;
            m_nowRemainTime = remainTime < int.MaxValue ? (int)remainTime : int.MaxValue;
            if (m_nowRemainTime <= 0)
            {
                m_nowRemainTime = 0;
                clearTimer();
                EventID.ACTIVITY_COMMON_DEL.gameEventNotifyAll((int)activityType);
            }
        }

        /// <summary>
        /// Later calls do nothing once the timer has been cleared.
        /// </summary>
        public void clearTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer = null;
            }
        }
    }
}
