/*
 * Shows the cross-server family boss damage ranking. Show only requests the FamilyBossDamServer
 * ranking. The list and the player's own summary line are filled when a RANK_UPDATE event reaches
 * UpdateRankInfo, which reads the ranking and the player's own entry from RankingModel. RankRender
 * then draws each entry from the stored rankInfo, so rankInfo has to be replaced before the list's
 * item count is set.
 */
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;
using UI_Public;
using UnityEngine;
using UI_Family;

public class FamilyBossServerDamRankWindow : UIBaseViewMode
    {
        private UI_FamilyBossServerDamRankWindow window;
        /// <summary>
        /// Ranking entries for the list, replaced on every RANK_UPDATE and null until the first one
        /// arrives.
        /// </summary>
        private List<RankPlayerInfo> rankInfo;
        /// <summary>
        /// The player's own ranking entry, used only for the summary text above the list.
        /// </summary>
        private RankPlayerInfo myRank;
        public override string name => "FamilyBossServerDamRankWindow";
        public override string Package => "UI_Family";
        
        public override List<string> DependPackageList
        {
            get
            {
                List<string> dependList=new List<string>();
                dependList.Add("UI_Public");
                return dependList;
            }
        }
        
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        public override void Init()
        {
            AddBlackView();
            window = getUiWindow<UI_FamilyBossServerDamRankWindow>();
            base.Init();
            InitData();
           
            InitList();
            InitBtns();

        }

        private void InitData()
        {
        }

        private void InitBtns()
        {
            window.m_btn_back.onClick.Add(closeButtonClick);
        }
        
        
        private void closeButtonClick(EventContext context)
        {
            Singleton<WindowManager>.Instance.Close<FamilyBossServerDamRankWindow>();
        }

        private void InitList()
        {
            window.m_rankList.itemRenderer= RankRender;
        }
        
        
        private void RankRender(int index, GObject item)
        {
            UI_FamilyBossServerDamRankCom cell = item as UI_FamilyBossServerDamRankCom;    
        
            RankPlayerInfo info =  rankInfo[index];
            // Ranks 1 to 3 select badges 0 to 2, and any higher rank shares badge 3. For example,
            // rank 2 gives 1 and rank 8 gives 3.
            cell.m_rankCtr.selectedIndex = info.Rank <= 3 ? info.Rank-1 : 3;
            cell.m_nick.text = info.FamilyName;
            cell.m_server.text = info.Player.ServerName;
            cell.m_bossLv.text = info.Value1.ToString();
            cell.m_rankNum.text = info.Rank.ToString();
            cell.m_hpText.SetVar("hp", info.Value2.ToString()).FlushVars();

            // Value3 is split into hours, minutes and seconds by TimeDayHourMinuteSec, each padded
            // to two digits; the day part is not shown.
            Utils.DateItem date = new Utils.DateItem(0, 0, 0, 0);
            date = Utils.TimeDayHourMinuteSec(info.Value3, date);
            cell.m_timeText.SetVar("hour", date.hour.ToString("00"))
                .SetVar("min", date.min.ToString("00"))
                .SetVar("sec", date.secNum.ToString("00"))
                .FlushVars();
        }
        
        public override void AddListener()
        {
            // AddListener and RemoveListener are paired, so the handler stops running once the
            // window's listeners are removed.
            EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
            base.AddListener();
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE,
                UpdateRankInfo);
            base.RemoveListener();
        }


        private void UpdateRankInfo(int obj)
        {
            // The event carries the ranking type as an int, and that type decides which ranking is
            // read from RankingModel.
            RankingType rankType = (RankingType) obj;
            rankInfo = RankingModel.Ins.GetRankingInfo(rankType);
            myRank = RankingModel.Ins.GetMyRankingInfo(rankType);
            
            // Set after rankInfo is replaced, so RankRender indexes the new list.
            window.m_rankList.numItems = rankInfo.Count;

            RankPlayerInfo myFamily = null;
            int myFamilyId = PlayerModel.Ins.PlayerData.FamilyId;
            // Looks for the first entry whose FamilyId equals the player's family id and stops at
            // that match; myFamily stays null if none match.
            foreach (RankPlayerInfo info in rankInfo)
            {
                if (info.FamilyId == myFamilyId)
                {
                    myFamily = info;
                    break;
                }
            }


            Utils.DateItem date = new Utils.DateItem(0, 0, 0, 0);
            // The summary is built from myRank rather than from the list. It uses the same time
            // split as the rows, with Value1 filling LV and Value2 filling hp.
            date = Utils.TimeDayHourMinuteSec(myRank.Value3, date);
            window.m_myFamilyInfoText
                .SetVar("hour", date.hour.ToString("00"))
                .SetVar("min", date.min.ToString("00"))
                .SetVar("sec", date.secNum.ToString("00"))
                .SetVar("LV", myRank.Value1.ToString())
                .SetVar("hp", myRank.Value2.ToString())
                .FlushVars();
        }
        
        
        public override void Show(params object[] data)
        {
            base.Show(data);
            // Sends the request only; nothing is drawn until the ranking event arrives.
            ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.FamilyBossDamServer,false);
        }

        public override void Close()
        {
            base.Close();
        }
    }
