/*
 * Elf tower screens of the dungeon UI. TowerEnterView requests the tower page on Init and redraws
 * from DungeonModel's tower data and two configs on Show and on Dungeon_Tower_Update; its
 * challenge button sends the battle request and closes the enter window. TowerAwardRankWindow
 * splits the hurt awards into two lists by rank and shows them, along with the rank awards, in
 * three virtual lists. TowerRankWindow requests the tower ranking on Init and redraws from
 * RankingModel when a rank update carries 4.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_Dungeon;
using ILGame;
using BrinoVex;
using UnityEngine;
using UI_Public;
using ProtoVO;

public class TowerEnterView : UIViewBase
{
    
    DungeonEnterWindow m_mainView;
    UI_FairyTowerPage m_view;
    UIModel m_model;
    /// <summary>
    /// The tower page data that DungeonModel supplies; its RulerId and ElfId select the two configs
    /// below.
    /// </summary>
    AckElfTowerPage m_data;
    /// <summary>
    /// Ruler config for the current tower; its message fills the attribute text.
    /// </summary>
    ConfigElfTowerRulerVO m_configElfTower;
    /// <summary>
    /// Introduce config for the current boss; it supplies level, profile, name and rule text.
    /// </summary>
    ConfigElfIntroduceVO m_configElfIntroduce;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = getUiWindow<UI_FairyTowerPage>();
        m_mainView = getWindow<DungeonEnterWindow>();

        m_view.m_challengeBtn.onClick.Add(onClickChallengeBtn);
        m_view.m_rankBtn.onClick.Add(onClickRankBtn);
        m_view.m_rewardBtn.onClick.Add(onClickRewardBtn);

        // Starts the challenge-level controller at index 0.
        m_view.m_challengeLevel.selectedIndex = 0;

        // The reply arrives through Dungeon_Tower_Update, which calls refreshView.
        ProxyMgr.Ins.dungeonProxy.ReqElfTowerPage();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Dungeon_Tower_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Dungeon_Tower_Update, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    /// <summary>
    /// Skips when the view is closed, since the update event can arrive while it is hidden, and
    /// Show redraws on opening. It expects both configs to exist for the ids in the tower data,
    /// because their fields are read without checks.
    /// </summary>
    void refreshView()
    {
        if(!isOpen)
        {
            return;
        } 

        m_data = HotSingleton<DungeonModel>.Ins.getTowerData();
        m_configElfTower = HotSingleton<ConfigElfTowerRulerMgr>.Ins.getVO(m_data.RulerId);
        m_configElfIntroduce = HotSingleton<ConfigElfIntroduceMgr>.Ins.getVO(m_data.ElfId);
        m_view.m_attrDes.SetVar("attrDes", m_configElfTower.message.GetStringByLangID(true)).FlushVars();
        m_view.m_bossLv.text = m_configElfIntroduce.level.ToString();
        // The challenge level comes from the global control config and does not depend on the
        // boss.
        m_view.m_challengeLv.text = $"{ConfigAllControlVO.ElfBattleLevel}";

        // The model is created once and re-animated on later refreshes; Close disposes it and
        // clears the field, so the next open creates a new one.
        if (m_model == null)
        {
            m_model = m_mainView.AddAnimator((uint)m_configElfIntroduce.profile, m_view.m_model);
        }
        else
        {
            m_model.SetAnimation((uint)m_configElfIntroduce.profile);
        }

        m_view.m_bossName.text = m_configElfIntroduce.name.GetStringByLangID(true);
        m_view.m_ruleDes.m_ruleDes.text = m_configElfIntroduce.elfAccount.GetStringByLangID(true);
        m_view.m_name.text = m_configElfIntroduce.name.GetStringByLangID(true);
        m_view.m_hurt.text = m_data.Hurt.ToString();

        // getHurtRankLevel maps the recorded damage to the hurt-rank controller index.
        m_view.m_hurtLevel.selectedIndex = HotSingleton<ConfigElfAwardMgr>.Ins.getHurtRankLevel(m_data.Hurt);
    }

    void onClickChallengeBtn()
    {
        ProxyMgr.Ins.dungeonProxy.ReqElfTowerBattle(1);
        Singleton<WindowManager>.Instance.Close<DungeonEnterWindow>();
    }

    void onClickRankBtn()
    {
        Singleton<WindowManager>.Instance.Open<TowerRankWindow>();
    }

    void onClickRewardBtn()
    {
        Singleton<WindowManager>.Instance.Open<TowerAwardRankWindow>();
    }

    public override void Close()
    {
        base.Close();
        // The null-conditional covers a view that closes before any refresh has created a model.
        m_model?.Dispose();
        m_model = null;
    }
}
///<summary>魔灵无限伤害, 奖励排行</summary>
public class TowerAwardRankWindow : UIBaseViewMode
{
    UI_TowerAwardRankWindow window;
    List<ConfigElfAwardVO> m_hurtAwards;
    List<ConfigElfAwardVO> m_rankAwards;

    public override string name => "TowerAwardRankWindow";

    public override string Package => "UI_Dungeon";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// Returns a new list on each get, holding the one dependency package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependpackage = new List<string>();
            dependpackage.Add("UI_Public");
            return dependpackage;
        }
    }

    /// <summary>
    /// One above the base order, so this window draws over the window that opened it.
    /// </summary>
    public override int sortOrder => base.sortOrder + 1;
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_TowerAwardRankWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);

        initView();
    }

    /// <summary>
    /// Awards with rank 1 go to simpleHurtList and all others go to hurtList; for example, ranks
    /// [1, 2, 1] give two simple entries and one hurt entry. rankList1 shows hurtList, rankList2
    /// shows the rank awards, and rankList3 shows simpleHurtList.
    /// </summary>
    void initView()
    {
        m_hurtAwards = ConfigElfAwardMgr.Ins.HurtAwards;
        m_rankAwards = ConfigElfAwardMgr.Ins.RankAwards;

        for (int i = 0; i < m_hurtAwards.Count; i++)
        {
            var award = m_hurtAwards[i];
            if (award.rank == 1)
            {
                simpleHurtList.Add(award);
            }
            else
            {
                hurtList.Add(award);
            }
        }

        window.m_rankList1.itemRenderer = onRenderHurtList;
        window.m_rankList1.SetVirtual();
        window.m_rankList2.itemRenderer = onRenderRankList;
        window.m_rankList2.SetVirtual();
        window.m_rankList3.itemRenderer = onRendersimpleHurtList;
        window.m_rankList3.SetVirtual();
        window.m_rankList1.numItems = hurtList.Count;
        window.m_rankList2.numItems = m_rankAwards.Count;
        window.m_rankList3.numItems = simpleHurtList.Count;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    void refreshView()
    {

    }

    /// <summary>
    /// Sets the item count first so the children exist, then walks them. Each Award row's first
    /// three values build the item, which is stored in data for the click handler.
    /// </summary>
    void onRenderHurtList(int index, GObject cell)
    {
        UI_RewardRankItem1 item = cell as UI_RewardRankItem1;

        ConfigElfAwardVO configRank = hurtList[index];
        item.m_hurt.text = configRank.harm.ToString();
        item.m_hurtRank.selectedIndex = configRank.evaluate;
        item.m_itemList.numItems = configRank.Award.Count;
        for (int i = 0; i < item.m_itemList.numChildren; i++)
        {
            UI_PublicItem tmpItem = item.m_itemList.GetChildAt(i) as UI_PublicItem;
            Item itemInfo = FGUIUtils.CreateItemData(configRank.Award[i][0], configRank.Award[i][1], configRank.Award[i][2]);
            FGUIUtils.SetPublicItem(tmpItem, itemInfo, "", true);
            tmpItem.data = itemInfo;
            tmpItem.onClick.Add(onClickItem);
        }
    }

    /// <summary>
    /// Same filling as the hurt-list renderer, but reading simpleHurtList.
    /// </summary>
    void onRendersimpleHurtList(int index, GObject cell)
    {
        UI_RewardRankItem1 item = cell as UI_RewardRankItem1;

        ConfigElfAwardVO configRank = simpleHurtList[index];
        item.m_hurt.text = configRank.harm.ToString();
        item.m_hurtRank.selectedIndex = configRank.evaluate;
        item.m_itemList.numItems = configRank.Award.Count;
        for (int i = 0; i < item.m_itemList.numChildren; i++)
        {
            UI_PublicItem tmpItem = item.m_itemList.GetChildAt(i) as UI_PublicItem;
            Item itemInfo = FGUIUtils.CreateItemData(configRank.Award[i][0], configRank.Award[i][1], configRank.Award[i][2]);
            FGUIUtils.SetPublicItem(tmpItem, itemInfo, "", true);
            tmpItem.data = itemInfo;
            tmpItem.onClick.Add(onClickItem);
        }
    }

    void onRenderRankList(int index, GObject cell)
    {
        UI_RewardRankItem2 item = cell as UI_RewardRankItem2;

        ConfigElfAwardVO configRank = m_rankAwards[index];
        // ranking[0] and ranking[1] fill the rank1 and rank2 variables, so each rank-award config
        // needs at least two ranking values.
        item.m_rank.SetVar("rank1", configRank.ranking[0].ToString()).SetVar("rank2", configRank.ranking[1].ToString()).FlushVars();
        item.m_itemList.numItems = configRank.Award.Count;
        for (int i = 0; i < item.m_itemList.numChildren; i++)
        {
            var itemList = item.m_itemList.GetChildAt(i) as UI_PublicItem;
            Item itemInfo = FGUIUtils.CreateItemData(configRank.Award[i][0], configRank.Award[i][1], configRank.Award[i][2]);
            FGUIUtils.SetPublicItem(itemList, itemInfo, "", true);
            itemList.data = itemInfo;
            itemList.onClick.Add(onClickItem);
        }
    }

    /// <summary>
    /// Opens the normal item tip for the item that the renderer stored in the clicked cell's data.
    /// </summary>
    void onClickItem(EventContext context)
    {
        Item itemInfo = (context.sender as UI_PublicItem).data as Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemInfo.ConfigId, TipsType.NormalItem, context.data);
    }

    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<TowerAwardRankWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Both lists are filled by initView from ConfigElfAwardMgr's hurt awards and read by the hurt
    /// renderers.
    /// </summary>
    List<ConfigElfAwardVO> simpleHurtList = new List<ConfigElfAwardVO>();
    List<ConfigElfAwardVO> hurtList = new List<ConfigElfAwardVO>();
}
///<summary>无限伤害 魔灵排行</summary>
public class TowerRankWindow : UIWindowBase
{
    UI_TowerRankWindow window;
    List<RankPlayerInfo> m_data;
    RankPlayerInfo m_myRank;

    public override string name => "TowerRankWindow";

    public override string Package => "UI_Dungeon";

    public override EUILayer UILayer => EUILayer.Middle;

    /// <summary>
    /// Uses HideDispose, where the award window uses Normal.
    /// </summary>
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependpackage = new List<string>();
            dependpackage.Add("UI_Public");
            return dependpackage;
        }
    }

    public override int sortOrder => base.sortOrder + 1;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_TowerRankWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);

        initView();
        
        // The reply arrives through RANK_UPDATE, which calls updateRankInfo.
        ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.Tower);
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
    }

    void initView()
    {
        window.m_rankList.itemRenderer = onRankRenderer;
        window.m_rankList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    /// <summary>
    /// Redraws only while open and only when the event argument is 4; any other value leaves the
    /// list unchanged.
    /// </summary>
    void updateRankInfo(int rankType = 0)
    {
        if (!isOpen)
        {
            return;
        }
        if (rankType == 4)
        {
            refreshView();
        }
    }

    /// <summary>
    /// Sets the list count from the tower ranking and fills the player's own row. A rank above 0
    /// shows Value1 and the rank; otherwise the row shows 0 and a localized string in place of the
    /// rank.
    /// </summary>
    void refreshView()
    {
        m_myRank = RankingModel.Ins.GetMyRankingInfo(RankingType.Tower);
        m_data = RankingModel.Ins.GetRankingInfo(RankingType.Tower);
        window.m_rankList.numItems = m_data.Count;

        // The player's own row always uses controller index 4.
        window.m_myRanking.m_rankNumCtrl.selectedIndex = 4;
        window.m_myRanking.m_name.text = PlayerModel.Ins.PlayerData.RoleName;

        if (m_myRank.Rank > 0)
        {
            window.m_myRanking.m_rankValue.text = $"{m_myRank.Value1}";
            window.m_myRanking.m_myRank.text = $"{m_myRank.Rank}";
        }
        else
        {
            window.m_myRanking.m_rankValue.text = $"{0}";
            window.m_myRanking.m_myRank.text = 520115.FormatStringByLangID();
        }
    }

    void onRankRenderer(int index, GObject cell)
    {
        UI_RankItem item = cell as UI_RankItem;

        var data = m_data[index];

        setRankItem(item, data);
    }

    void setRankItem(UI_RankItem item, RankPlayerInfo towerRank)
    {
        // Ranks 1 to 3 select controller indices 0 to 2, and every other rank selects 3; for
        // example, rank 2 selects 1 and rank 7 selects 3.
        if (towerRank.Rank <= 3)
        {
            item.m_rankNumCtrl.selectedIndex = towerRank.Rank - 1;
        }
        else
        {
            item.m_rankNumCtrl.selectedIndex = 3;
        }

        item.m_ohterRank.text = $"{towerRank.Rank}";
        item.m_name.text = towerRank.Name.ToString();
        item.m_rankValue.text = $"{towerRank.Value1}";
    }

    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<TowerRankWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
