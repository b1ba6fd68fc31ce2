/*
 * Runs the main brawl PK panel. Show asks the server for brawl info, and the reply arrives as a
 * BRAWLPKINFO_UPDATE event. RefreshView handles it: it updates the mode, points and enter button,
 * and for a nonzero mode it requests the battle report. The report reply fills a list inside a
 * sub-view that the report button shows and its close area hides. The other buttons open the rank
 * and reward windows or the help popup, or ask to enter battle.
 */
using System;
using FairyGUI;
using System.Collections.Generic;
using ProtoVO;
using UI_BrawlPK;
using BrinoVex;

namespace ILGame
{
    public class BrawIPKWindow : UIBaseViewMode
    {
        private UI_BrawIPKWindow window;
        
        /// <summary>
        /// The latest info reply; it is null until the first BRAWLPKINFO_UPDATE arrives.
        /// </summary>
        private AckBrawlPKInfo cmdInfo;
        /// <summary>
        /// The latest report reply. ReportRender reads its Infos, and the list gets rows only after
        /// this is set.
        /// </summary>
        private AckBrawlPKReport reportCmdInfo;
        public override string name
        {
            get { return "BrawIPKWindow"; }
        }

        public override string Package
        {
            get { return "UI_BrawlPK"; }
        }

        public override EUILayer UILayer
        {
            get { return EUILayer.Middle; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            window =getUiWindow<UI_BrawIPKWindow>();
            AddBlackView();
            base.Init();
            InitData();
            InitBtns();
            InitList();
        }

        private void InitData()
        {
            
        }

        private void InitBtns()
        {
            window.m_closeButton.onClick.Add(CloseView);
            window.m_reportBtn.onClick.Add(ShowReport);
            window.m_reportView.m_clickClose.onClick.Add(CloseReprot);
            window.m_tipsBtn.onClick.Add(ShowTips);
            window.m_rewardBtn.onClick.Add(ShowReward);
            window.m_rankBtn.onClick.Add(ShowRank);
            // Entering only sends a request; this window does not change until a server event
            // arrives.
            window.m_enterBattle.onClick.Add(EnterBattle);
        }

        private void EnterBattle(EventContext context)
        {
            HotSingleton<ProxyMgr>.Ins.brawIpkProxy.ReqBrawlPKEnter();
        }

        private void ShowRank(EventContext context)
        {
            WindowManager.Instance.Open<BrawIPKRankWindow>();
        }

        private void ShowReward(EventContext context)
        {
            WindowManager.Instance.Open<BrawIPKRewardWindow>();
        }

        private void ShowTips(EventContext context)
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(72,PopupViewType.HelpTips,TipsType.NormalItem);
        }

        private void CloseReprot(EventContext context)
        {
            window.m_reportView.visible = false;
        }

        private void ShowReport(EventContext context)
        {
            window.m_reportView.visible = true;
        }

        private void InitList()
        {
            // The report sub-view starts in whatever visibility its layout gives it; the two
            // handlers above only toggle it.
            window.m_reportView.m_warCommuniqueList.itemRenderer = ReportRender;
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            HotSingleton<ProxyMgr>.Ins.brawIpkProxy.ReqBrawlPKInfo();
        }

        public override void AddListener()
        {
            // Each handler added here is removed in RemoveListener with the same delegate. The two
            // methods must stay paired so no handler outlives the window.
            EventDispatcher.AddEventListener<AckBrawlPKInfo>(EventID.BRAWLPKINFO_UPDATE, RefreshView);
            EventDispatcher.AddEventListener<AckBrawlPKReport>(EventID.BRAWLPKREPORT_UPDATE,RefreshReport);
            base.AddListener();
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckBrawlPKInfo>(EventID.BRAWLPKINFO_UPDATE, RefreshView);
            EventDispatcher.RemoveEventListener<AckBrawlPKReport>(EventID.BRAWLPKREPORT_UPDATE,RefreshReport);
            base.RemoveListener();
        }

        private void RefreshView(AckBrawlPKInfo obj)
        {
            cmdInfo = obj;
            // Mode 0 requests no report, so the report list keeps whatever it last showed.
            if (cmdInfo.Type != 0)
            {
                HotSingleton<ProxyMgr>.Ins.brawIpkProxy.ReqBrawlPKReport(cmdInfo.Type);
            }
            // The mode number also serves as the controller page index, so mode 2 selects page 2.
            window.m_modelType.selectedIndex = cmdInfo.Type;
            window.m_myPointTxt.SetVar("value",cmdInfo.Point.ToString()).FlushVars();
            // The enter button is clickable only when Status is 1.
            window.m_enterBattle.enabled = cmdInfo.Status == 1;
        }

        private void RefreshReport(AckBrawlPKReport obj)
        {
            reportCmdInfo = obj;
            // Setting the count re-renders rows 0 to Count-1 through ReportRender.
            window.m_reportView. m_warCommuniqueList.numItems = reportCmdInfo.Infos.Count;
        }

        private void ReportRender(int index, GObject item)
        {
            var reportItem = item as UI_BrawIPKReportItem;
            var info = reportCmdInfo.Infos[index];
            // Time is divided by 1000 before ConvertIntToDateTime; for example, 1700000000000
            // becomes 1700000000.
            reportItem.m_timeText.text = Utils.ConvertIntToDateTime(info.Time / 1000).ToString();
            reportItem.m_battleMes.SetVar("name",info.Enemy).FlushVars();
            reportItem.m_isWin.selectedIndex=info.IsWin?1:0;
            reportItem.m_result.SetVar("num",info.Point.ToString()).FlushVars();
            // Report types start at 1 and controller pages start at 0, so type 1 shows page 0.
            reportItem.m_pkTypeCtr.selectedIndex = info.Type - 1;
        }
        private void CloseView(EventContext context)
        {
            WindowManager.Instance.Close<BrawIPKWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
