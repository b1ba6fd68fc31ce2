/*
 * Hosts the three EmiratesSupremacy tabs and a rank popup on one UI object. Init builds the main,
 * occupation and season views on that object and passes each of them this window, then forwards
 * AddListener, RemoveListener and Close to all three. Show requests chief data for the stored
 * camp, or 0 when there is none, together with the race schedule. A tab change sends the request
 * for tab 1 or tab 2, and refuses tab 1 by reverting to the last tab when the player has no camp.
 * ShowRank asks for the ranking of the player's camp, and the RANK_UPDATE event then fills the
 * popup list and the player's own row.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_EmiratesSupremacy;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class EmiratesSupremacyWindow : UIBaseViewMode
{
    private UI_EmiratesSupremacyWindow window;
    private EmiratesSupremacyMainView emiratesSupremacyMainView;
    private UI_EmiratesSupremacyMainView emiratesSupremacyMainViewUI;
    private OccupationView occupationView;
    private UI_OccupationView occupationViewUI;
    private SeasonView seasonView;
    private UI_SeasonView seasonViewUI;
    /// <summary>
    /// Rank popup; m_stateCtr page 1 is used when there are no entries and page 0 otherwise.
    /// </summary>
    private UI_rankView rankView;
    /// <summary>
    /// Replaced on each RANK_UPDATE by RankingModel's list; the virtual list renders from it by
    /// index.
    /// </summary>
    private List<RankPlayerInfo> rankInfo;
    /// <summary>
    /// Keeps the player's row from the last update that had one, so a null result leaves the
    /// previous row shown.
    /// </summary>
    private RankPlayerInfo myRankInfo;
    /// <summary>
    /// Refreshed from ChiefModel in ShowRank and TabChange; Show uses whatever value was stored
    /// last.
    /// </summary>
    private ProtoVO.AckChiefMyInfo myInfo;
    public override string name => "EmiratesSupremacyWindow";

    public override string Package => "UI_EmiratesSupremacy";

    public override List<string> DependPackageList
    {
        get
        {
            return new List<string>(){"UI_Public", "UI_Common"};
        }
    }

    public override EUILayer UILayer => EUILayer.Middle;
    
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    /// <summary>
    /// Tab restored when tab 1 is refused.
    /// </summary>
    private int lastIndex;
    
    /// <summary>
    /// Each sub-view gets this window so it can call back, as the main view's rank button does with
    /// ShowRank.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_EmiratesSupremacyWindow>();
        AddBlackView();
        emiratesSupremacyMainView = new EmiratesSupremacyMainView();
        emiratesSupremacyMainView?.Init(window, this);
        occupationView = new OccupationView();
        occupationView?.Init(window, this);
        seasonView = new SeasonView();
        seasonView?.Init(window, this);
        rankView = window.m_rankView;
        rankView.m_stateCtr.selectedIndex = 1;
        InitData();
        InitBtns();
        InitList();
    }

    private void InitData()
    {
        rankInfo = new List<RankPlayerInfo>();
        myInfo = ChiefModel.Ins.ackChiefMyInfo;
    }

    private void InitList()
    {
        rankView.m_rankList.itemRenderer = RankRender;
        // In virtual mode only the visible rows are created, and RankRender is called with each
        // row's index.
        rankView.m_rankList.SetVirtual();
    }

    private void RankRender(int index, FairyGUI.GObject item)
    {
        UI_FightRankItem rankItem = item as UI_FightRankItem;
        RankPlayerInfo info = rankInfo[index];
        // The first three rows use Rank - 1 as the medal page; for example, index 0 with rank 1
        // gives page 0, and every row from index 3 on gives page 3.
        rankItem.m_rankCtr.selectedIndex = index <= 2 ? info.Rank - 1 : 3;
        rankItem.m_rankNum.text = info.Rank.ToString();
        rankItem.m_playerName.text = info.Name;
        rankItem.m_pointNum.text = info.Value1.ToString();
    }

    private void InitBtns()
    {
        window.m_closeBtn.onClick.Add(CloseView);
        window.m_tabCtr.onChanged.Add(TabChange);
        rankView.m_bgClick.onClick.Add(HideRank);
    }

    /// <summary>
    /// Camp index is ChiefId - 1: ChiefId 2 gives index 1 and ChiefTwo. The popup opens at once and
    /// RANK_UPDATE fills it later.
    /// </summary>
    public void ShowRank()
    {
        int index = window.m_tabCtr.selectedIndex;
        myInfo = ChiefModel.Ins.ackChiefMyInfo;
        if (myInfo == null || myInfo.ChiefId == 0)
        {
            TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(730120), TipsViewType.WordTips);
            return;
        }

        int campIndex = myInfo.ChiefId - 1;
        // The ChiefRankType value is cast to RankingType by number, so the two enums must keep
        // matching values.
        ProxyMgr.Ins.rankingProxy.ReqRank((RankingType)GetTypeByIndex(campIndex));
        rankView.visible = true;
    }

    private void HideRank(EventContext context)
    {
        rankView.visible = false;
    }

    /// <summary>
    /// Tab 1 needs a camp, otherwise the tab reverts to lastIndex and no request is sent; tab 0
    /// sends no request.
    /// </summary>
    private void TabChange(EventContext context)
    {
        int index = window.m_tabCtr.selectedIndex;
        myInfo = ChiefModel.Ins.ackChiefMyInfo;
        if (index == 1)
        {
            if (myInfo == null || myInfo.ChiefId == 0)
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(730120), TipsViewType.WordTips);
                window.m_tabCtr.selectedIndex = lastIndex;
                return;
            }
        }

        if (index == 1)
        {
            ProxyMgr.Ins.chiefProxy.ReqChief(myInfo.ChiefId);
        }
        if (index == 2)
        {
            ProxyMgr.Ins.chiefProxy.ReqChiefRaceScheduleInfo();
        }

        lastIndex = index;
    }

    /// <summary>
    /// Returns on tab 0, so on any other tab the code evaluates to 56.
    /// </summary>
    private void ShowTips()
    {
        if (window.m_tabCtr.selectedIndex == 0)
            return;
        int code = window.m_tabCtr.selectedIndex == 0 ? 51 : 56;
        TipsMgr.Ins.OpenPopup(code, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    
    private void CloseView(EventContext context)
    {
        WindowManager.Instance.Close<EmiratesSupremacyWindow>();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<ProtoVO.AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        occupationView.AddListener();
        emiratesSupremacyMainView.AddListener();
        seasonView.AddListener();
        base.AddListener();
    }

    /// <summary>
    /// The event carries the ranking type as an int; ChiefOne, ChiefTwo and ChiefThree select camp
    /// pages 0, 1 and 2, and any other type leaves page 0.
    /// </summary>
    private void UpdateRankInfo(int obj)
    {
        RankingType rankType = (RankingType)obj;
        rankInfo = RankingModel.Ins.GetRankingInfo(rankType);
        RankPlayerInfo info = RankingModel.Ins.GetMyRankingInfo(rankType);
        if (info != null)
        {
            myRankInfo = info;
        }
        RefreshRankView();
        int tabIndex = 0;
        if (rankType == RankingType.ChiefOne)
        {
            tabIndex = 0;
        }
        if (rankType == RankingType.ChiefTwo)
        {
            tabIndex = 1;
        }
        if (rankType == RankingType.ChiefThree)
        {
            tabIndex = 2;
        }
        rankView.m_campCtr.selectedIndex = tabIndex;
        rankView.m_stateCtr.selectedIndex = rankInfo.Count > 0 ? 0 : 1;
    }

    private void RefreshRankView()
    {
        rankView.m_rankList.numItems = rankInfo.Count;
        RefreshMyInfo();
    }

    /// <summary>
    /// Rank 0 uses page 4, ranks 1 to 3 use pages 0 to 2, and any higher rank uses page 3; for
    /// example, rank 7 gives page 3.
    /// </summary>
    private void RefreshMyInfo()
    {
        UI_FightRankItem myInfoItem = rankView.m_myInfo;
        RankPlayerInfo info = myRankInfo;
        if (info.Rank == 0)
        {
            myInfoItem.m_rankCtr.selectedIndex = 4;
        }
        else
        {
            myInfoItem.m_rankCtr.selectedIndex = info.Rank <= 3 ? info.Rank - 1 : 3;
        }

        myInfoItem.m_rankNum.text = info.Rank.ToString();
        myInfoItem.m_playerName.text = info.Name;
        myInfoItem.m_pointNum.text = info.Value1.ToString();
    }
    
    private void RefreshView(ProtoVO.AckChief obj)
    {
        
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<ProtoVO.AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        occupationView.RemoveListener();
        emiratesSupremacyMainView.RemoveListener();
        seasonView.RemoveListener();
        base.RemoveListener();
    }

    /// <summary>
    /// The sub-views are closed too, which stops the main view's countdown timer.
    /// </summary>
    public override void Close()
    {
        occupationView.Close();
        emiratesSupremacyMainView.Close();
        seasonView.Close();
        base.Close();
    }

    /// <summary>
    /// The requests go out before base.Show, using the myInfo stored by Init or by the last
    /// refresh.
    /// </summary>
    public override void Show(params object[] data)
    {
        int chiefId = myInfo == null || myInfo.ChiefId == 0?  0 : myInfo.ChiefId;
        ProxyMgr.Ins.chiefProxy.ReqChief(chiefId);
        ProxyMgr.Ins.chiefProxy.ReqChiefRaceScheduleInfo();
        base.Show(data);
    }

    /// <summary>
    /// Any index outside 0 to 2 falls back to ChiefOne.
    /// </summary>
    private ChiefRankType GetTypeByIndex(int campIndex)
    {
        if (campIndex == 0)
        {
            return ChiefRankType.ChiefOne;
        }
        if (campIndex == 1)
        {
            return ChiefRankType.ChiefTwo;
        }
        if (campIndex == 2)
        {
            return ChiefRankType.ChiefThree;
        }
        return ChiefRankType.ChiefOne;
    }
}
