/*
 * Shows four ranking lists for 1V1, 2V2, 3V3 and 5V5 on tabs, each with a row for the player's own
 * rank. Show asks the ranking proxy for all four types. Each RANK_UPDATE event carrying a type
 * makes UpdateRankInfo reload that type's list and own-rank row from RankingModel, then refresh
 * the empty-list page for the selected tab. The list renderers read the stored lists, which
 * RefreshView assigns before setting numItems.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_BrawlPK;
using BrinoVex;


public class BrawIPKRankWindow : UIBaseViewMode
{
    private UI_BrawIPKRankWindow window;
    /// <summary>
    /// Each list is filled per type by RefreshView; a renderer runs only after its list is assigned
    /// and its numItems set.
    /// </summary>
    private List<RankPlayerInfo> rank1V1Info;
    private List<RankPlayerInfo> rank2V2Info;
    private List<RankPlayerInfo> rank5V5Info;
    private List<RankPlayerInfo> rank3V3Info;
    public override string name
    {
        get { return "BrawIPKRankWindow"; }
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
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var packagenames = new List<string>();
            packagenames.Add("UI_Public");
            return packagenames;
        }
    }

    public override void Init()
    {
        AddBlackView();
        window = this.getUiWindow<UI_BrawIPKRankWindow>();
        base.Init();
        InitList();
        InitBtns();
    }

    void InitList()
    {
        window.m_IntegralList1V1.itemRenderer = Render1V1;
        window.m_IntegralList2V2.itemRenderer = Render2V2;
        window.m_IntegralList5V5.itemRenderer = Render5V5;
        window.m_IntegralList3V3.itemRenderer = Render3V3;
    }

    /// <summary>
    /// The four renderers differ only in the list they read and the ranking type passed to SetRank.
    /// </summary>
    void Render1V1(int index,GObject item)
    {
        var info = item as UI_BrawIPKRankItem;
        RankPlayerInfo playerInfo = rank1V1Info[index];
        SetRank(info, playerInfo, RankingType.BrawIPK1V1);
    }

    void Render2V2(int index, GObject item)
    {
        var info = item as UI_BrawIPKRankItem;
        RankPlayerInfo playerInfo = rank2V2Info[index];
        SetRank(info, playerInfo, RankingType.BrawIPK2V2);
    }

    void Render5V5(int index, GObject item)
    {
        var info = item as UI_BrawIPKRankItem;
        RankPlayerInfo playerInfo = rank5V5Info[index];
        SetRank(info, playerInfo, RankingType.BrawIPK5V5);
    }

    void Render3V3(int index, GObject item)
    {
        var info = item as UI_BrawIPKRankItem;
        RankPlayerInfo playerInfo = rank3V3Info[index];
        SetRank(info, playerInfo, RankingType.BrawIPK3V3);
    }

    /// <summary>
    /// Ranks 1 to 3 select pages 0 to 2 of m_rankingCon and every other rank selects page 3; for
    /// example, rank 2 gives page 1 and rank 7 gives page 3. Team modes wrap the name with language
    /// string 752044 while 1V1 shows it plain, and list rows always set m_noRankText to page 0.
    /// </summary>
    void SetRank(UI_BrawIPKRankItem item, RankPlayerInfo rankPlayerInfo, RankingType type)
    {
        if (rankPlayerInfo.Rank == 1 || rankPlayerInfo.Rank == 2 || rankPlayerInfo.Rank == 3)
        {
            item.m_rankingCon.selectedIndex = rankPlayerInfo.Rank - 1;
        }
        else
        {
            item.m_rankingCon.selectedIndex = 3;
        }

        if (type == RankingType.BrawIPK1V1)
        {
            item.m_name.text = rankPlayerInfo.Name;
        }
        else
        {
            item.m_name.text = FGUIUtils.FormatStringByLangID(752044, rankPlayerInfo.Name);
        }
        item.m_rankText.text = rankPlayerInfo.Rank.ToString();
        item.m_noRankText.selectedIndex = 0;
        item.m_pointTxt.text = rankPlayerInfo.Value1.ToString();
        item.m_defeatNum.text = rankPlayerInfo.Value2.ToString();
        item.m_severName.text = rankPlayerInfo.ServerName;
    }

    void InitBtns()
    {
        window.m_rankType.onChanged.Add(TabChange);
        window.m_closeBtn.onClick.Add(CloseView);
    }

    void CloseView(EventContext context)
    {
        WindowManager.Instance.Close<BrawIPKRankWindow>();
    }

    void TabChange(EventContext context)
    {
        SetNoRankCtr();
    }

    /// <summary>
    /// Tab indexes map 0 to 1V1, 1 to 2V2, 2 to 3V3 and 3 to 5V5. Page 1 of m_noRankCtr is selected
    /// when the tab's list has any child object, and page 0 when it has none or the index is
    /// outside 0 to 3.
    /// </summary>
    void SetNoRankCtr()
    {
        var index = window.m_rankType.selectedIndex;
        var num = 0;
        if (index == 0)
        {
            num = window.m_IntegralList1V1.GetChildren().Length;
        }
        else if (index == 1)
        {
            num = window.m_IntegralList2V2.GetChildren().Length;
        }
        else if (index == 2)
        {
            num = window.m_IntegralList3V3.GetChildren().Length;
        }
        else if (index == 3)
        {
            num = window.m_IntegralList5V5.GetChildren().Length;
        }

        window.m_noRankCtr.selectedIndex = num > 0 ? 1 : 0;
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        base.RemoveListener();
    }

    void UpdateRankInfo(int obj)
    {
        // The event carries the ranking type as an int, which is cast back to RankingType. The
        // empty-list page is then refreshed for the selected tab, which may not be the type that
        // was updated.
        RankingType type = (RankingType)obj;
        RefreshView(type);
        SetNoRankCtr();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.BrawIPK1V1,false);
        ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.BrawIPK2V2, false);
        ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.BrawIPK5V5, false);
        ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.BrawIPK3V3, false);
    }

    /// <summary>
    /// Each type stores its list, sets its item count and fills its own-rank row; 5V5 writes
    /// m_myIntegralItem3 and 3V3 writes m_myIntegralItem4. A type outside these four changes no
    /// list.
    /// </summary>
    void RefreshView(RankingType type)
    {
        var info = RankingModel.Ins.GetMyRankingInfo(type);
        if (type == RankingType.BrawIPK1V1)
        {
            rank1V1Info = RankingModel.Ins.GetRankingInfo(type);
            window.m_IntegralList1V1.numItems = rank1V1Info.Count;
            SetMyRank(window.m_myIntegralItem1, info, type);
        }
        else if (type == RankingType.BrawIPK2V2)
        {
            rank2V2Info = RankingModel.Ins.GetRankingInfo(type);
            window.m_IntegralList2V2.numItems = rank2V2Info.Count;
            SetMyRank(window.m_myIntegralItem2, info, type);
        }
        else if (type == RankingType.BrawIPK5V5)
        {
            rank5V5Info = RankingModel.Ins.GetRankingInfo(type);
            window.m_IntegralList5V5.numItems = rank5V5Info.Count;
            SetMyRank(window.m_myIntegralItem3, info, type);
        }
        else if (type == RankingType.BrawIPK3V3)
        {
            rank3V3Info = RankingModel.Ins.GetRankingInfo(type);
            window.m_IntegralList3V3.numItems = rank3V3Info.Count;
            SetMyRank(window.m_myIntegralItem4, info, type);
        }
    }

    /// <summary>
    /// Differs from SetRank in two ways: ranks outside 1 to 3 select page 4 rather than 3, and a
    /// rank of -1 or 0 selects page 1 of m_noRankText. For example, rank 0 gives pages 4 and 1, and
    /// rank 3 gives pages 2 and 0.
    /// </summary>
    void SetMyRank(UI_BrawIPKRankItem item, RankPlayerInfo rankPlayerInfo, RankingType type)
    {
        if (rankPlayerInfo.Rank == 1 || rankPlayerInfo.Rank == 2 || rankPlayerInfo.Rank == 3)
        {
            item.m_rankingCon.selectedIndex = rankPlayerInfo.Rank - 1;
        }
        else
        {
            item.m_rankingCon.selectedIndex = 4;
        }

        if (type == RankingType.BrawIPK1V1)
        {
            item.m_name.text = rankPlayerInfo.Name;
        }
        else
        {
            item.m_name.text = FGUIUtils.FormatStringByLangID(752044, rankPlayerInfo.Name);
        }
        
        item.m_rankText.text = rankPlayerInfo.Rank.ToString();
        item.m_noRankText.selectedIndex = rankPlayerInfo.Rank == -1 || rankPlayerInfo.Rank == 0 ? 1 : 0;
        item.m_pointTxt.text = rankPlayerInfo.Value1.ToString();
        item.m_defeatNum.text = rankPlayerInfo.Value2.ToString();
        item.m_severName.text = rankPlayerInfo.ServerName;
    }


    public override void Close()
    {
        base.Close();
    }
}
