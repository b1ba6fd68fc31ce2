/*
 * Keeps client-side state for the dungeon screens: a map from dungeon type to the language id of
 * its name, cached tower, brave realm and fort replies, and a countdown for a team vote. Init must
 * run before the getters, since it builds the map and seeds default tower and brave data.
 * VoteTimer starts a repeating one-second timer that lowers voteTime until StopTimer resets the
 * countdown and closes the agreement tips window. The fort queries read m_fortInfo and answer
 * false while it is unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoVO;
using BrinoVex;
using Zero;

namespace ILGame
{
    public class DungeonData
    {
        public DungeonType m_type;
        public System.Object m_data;
    }

    class DungeonModel : HotSingleton<DungeonModel>
    {
        /// <summary>
        /// Only types present here get a non-empty name from getDungeonName and appear in
        /// getDungeonList.
        /// </summary>
        private Dictionary<DungeonType, int> m_dungeonDic;
        private AckElfTowerPage m_towerPage;
        private AckBraveRealmPage m_braveData;
        public bool voteState = false;
        public int voteTime = 30;
        public int voteStartTime = 0;
        private FixedTimer m_timer;
        private AckImpactFortInfo m_fortInfo;
        protected override void Init()
        {
            m_dungeonDic = new Dictionary<DungeonType, int>() 
            {
                { DungeonType.Tower, 60029 }, //60029
                { DungeonType.BraveLand, 720033 },//勇者之境
                {DungeonType.PracticeCopy,353851},//试练副本
            };
            if(ConfigServiceMgr.Ins.IsIosJudge()&& m_dungeonDic.ContainsKey(DungeonType.ImpactFort))
            {
                m_dungeonDic.Remove(DungeonType.ImpactFort);
            }
            // Seeds a default tower page so getTowerData returns an object before any SetTowerData
            // call.
            m_towerPage = new AckElfTowerPage();
            m_towerPage.ElfId = 101070;
            m_towerPage.Hurt = 0;
            m_towerPage.RulerId = 1;

            m_braveData = new AckBraveRealmPage();
        }

        public void SetTowerData(AckElfTowerPage towerPage) 
        {
            m_towerPage = towerPage;
        }

        public string getDungeonName(DungeonType dungeonType)
        {
            // An unknown type gives an empty string rather than an exception.
            if (m_dungeonDic.ContainsKey(dungeonType))
            {
                return FGUIUtils.GetStringByLangID(m_dungeonDic[dungeonType], true);
            }
            return "";
        }

        public List<DungeonType> getDungeonList() 
        {
            // A new list is built on each call, so callers may change it without touching the map.
            return new List<DungeonType>(m_dungeonDic.Keys);
        }

        public AckElfTowerPage getTowerData()
        {
            return m_towerPage;
        }

        /// <summary>
        /// 勇者之境投票 
        /// </summary>
        public AckBraveRealmVote AckBraveRealmVoteData { get; set; }
        /// <summary>
        /// 打开勇者之境界面被选中的副本
        /// </summary>
        public ConfigBraveLandViewVO SelectBraveLandViewVo { get; set; }

        public void VoteTimer()
        {
            // A countdown already at zero just clears voteState and starts no timer.
            if (voteTime <= 0)
            {
                voteState = false;

                return;
            }
            // A timer that is still running is kept; voteTime is read only when a new timer is
            // created.
            if (m_timer == null)
            {
                m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(voteTime, 1f,TimeOutCallBack);
            }
        }
        void TimeOutCallBack(FixedTimer obj)
        {
            // Each tick takes one second off: starting from 30, it reaches 0 on the 30th tick, and
            // then StopTimer runs.
            voteTime--;
            if (voteTime <= 0)
            {
                voteTime = 0;
                StopTimer();
            }
        }

        public void StopTimer()
        {
            // voteTime goes back to voteStartTime, and the tips window is closed only when a timer
            // was running.
            voteTime = voteStartTime;
            voteState = false;
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer = null;
                Singleton<WindowManager>.Instance.Close<DungenonTeamAgreetipsWindow>();
            }

        }

        /// <summary>
        /// 设置 勇者之境信息
        /// </summary>
        public void SetBraveLandData(AckBraveRealmPage ackBrave)
        {
            m_braveData = ackBrave;
        }

        public AckBraveRealmPage GetBraveLandData()
        {
            return m_braveData;
        }

        /// <summary>
        /// 设置英勇撼堡信息
        /// </summary>
        /// <param name="ackImpact"></param>
        public void SetImpactFortInfo(AckImpactFortInfo ackImpact)
        {
            m_fortInfo = ackImpact;
        }
        /// <summary>
        /// 获取英勇撼堡信息
        /// </summary>
        /// <returns></returns>
        public AckImpactFortInfo GetImpactFortInfo()
        {
            return m_fortInfo;
        }

        //是否领取过首通
        public bool IsGetFirstRewarded(int configId)
        {
            // With no fort info yet, no first-clear reward counts as claimed; otherwise the result
            // is whether Firsts contains configId.
            if (m_fortInfo == null)
                return false;
            if (m_fortInfo.Firsts.Contains(configId))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 是否已经通关了当前关卡
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool IsPassCurLevel(int level)
        {
            if (m_fortInfo == null)
                return false;
            // A level counts as passed when it is at or below HistoryHigh: with HistoryHigh 5,
            // levels 1 to 5 pass and level 6 fails.
            if (m_fortInfo.HistoryHigh < level)
                return false;
            return true;
        }

        public override void Destroy()
        {
        }
    }
}
