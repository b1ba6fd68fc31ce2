/*
 * Extends ActivityInfo with multi-day recharge data. Init runs the base Init, then update rebuilds
 * the reward box states and the per-day state and progress arrays from the nested message.
 */
using ProtoVO;
using System.Collections.Generic;

namespace ILGame
{
    public class ContinuousRechargeData : ActivityInfo
    {
        private Dictionary<int, int> dailyRewardBoxStates;
        public Dictionary<int, int> DailyRewardBoxStates { get { return dailyRewardBoxStates; } }
        private int[] dailyRewardListStates;
        public int[] DailyRewardListStates { get { return dailyRewardListStates; } }
        private int[] dailyRewardListProcesses;
        public int[] DailyRewardListProcesses { get { return dailyRewardListProcesses; } }
        public override void Init(ProtoVO.PBActivityInfo data)
        {
            base.Init(data);
            update(data.DaysRechargeActivityInfo);
        }

        public void update(ProtoVO.PBDaysRechargeActivityInfo info)
        {
            // The dictionary is replaced on every update; duplicate keys overwrite, so the last
            // entry wins.
            this.dailyRewardBoxStates = new Dictionary<int, int>(info.AccumulativeRewardState.Count);
            foreach (var item in info.AccumulativeRewardState)
            {
                this.dailyRewardBoxStates[item.AttrKey] = item.AttrValue;
            }
            // Arrays are indexed by Day - 1, so days must run from 1 to the entry count. Seven
            // entries for days 1 to 7 fill indices 0 to 6, and any other Day throws.
            this.dailyRewardListStates = new int[info.DayRechargeInfo.Count];
            this.dailyRewardListProcesses = new int[info.DayRechargeInfo.Count];
            foreach (var item in info.DayRechargeInfo)
            {
                this.dailyRewardListStates[item.Day - 1] = item.RewardState;
                this.dailyRewardListProcesses[item.Day - 1] = item.Process;
            }
        }
    }
}
