/*
 * Lists the arena tier rewards. refreshView loads the reward configs for the current cross-server
 * value and for the reward type that ArenaModel returns for 2, then sizes a virtual list to them.
 * Each row sets its tier controllers in reverse order and fills its fixed item slots from the
 * award entries, hiding spare slots. Clicking an item opens its tip.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Arena;
using UI_Public;
using UnityEngine;
using BrinoVex;

public class ArenaRankLevelRewardWindow : UIWindowBase
{

    UI_ArenaRankLevelRewardWindow window;
    List<ConfigRankAwardVO> m_rewards;
    public override string name
    {
        get
        {
            return "ArenaRankLevelRewardWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Arena";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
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

    public override int sortOrder
    {
        get
        {
            return base.sortOrder;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_ArenaRankLevelRewardWindow>();
        initView();
    }

    void initView()
    {
        this.window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_rewardList.itemRenderer = onRenderItemList;
        window.m_rewardList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    void refreshView()
    {
        int crossService = ArenaModel.Ins.crossService;
        int type = ArenaModel.Ins.GetRewardType(2);
        m_rewards = ConfigRankAwardMgr.Ins.GetRewards(crossService, type);
        // m_rewards is kept so the virtual renderer can index it as rows scroll into view.
        window.m_rewardList.numItems = m_rewards.Count;
    }

    void onRenderItemList(int index, GObject cell)
    {
        UI_RankLevelRewardItem item = cell as UI_RankLevelRewardItem;
        ConfigRankAwardVO reward = m_rewards[index];
        item.m_awardType.selectedIndex = 0;
        // Rows run in reverse: with six rewards, index 0 selects tier index 5 and index 5 selects
        // 0.
        item.m_rankLevelCtrl.selectedIndex = m_rewards.Count - 1 - index;
        item.m_rankIcon.m_ranklevel.selectedIndex = m_rewards.Count - 1 - index;
        // Slots beyond the award count are hidden, since a recycled cell may still show items from
        // an earlier row.
        for (int i = 0; i < item.m_itemList.numChildren; i++)
        {
            GObject child = item.m_itemList.GetChildAt(i);
            if (i < reward.Award.Count)
            {
                rewardItemRender(i, child, reward.Award[i]);
            }
            else
            {
                child.visible = false;
            }
        }
    }

    void rewardItemRender(int index, GObject cell, List<int> award)
    {
        cell.visible = true;
        UI_PublicItem item = cell as UI_PublicItem;
        Item data = null;
        // An award entry of two ints passes two arguments. Any other length passes three, so such
        // an entry needs at least three values.
        if (award.Count == 2)
        {
            data = FGUIUtils.CreateItemData(award[0], award[1]);
        }
        else
        {
            data = FGUIUtils.CreateItemData(award[0], award[1], award[2]);
        }
        // The Item is stored on the cell so onClickItem can read it back from the sender.
        item.data = data;
        FGUIUtils.SetPublicItem(item, data);
        item.onClick.Add(onClickItem);
    }

    void onClickItem(EventContext context)
    {
        Item item = (context.sender as UI_PublicItem).data as Item;
        // context.data is passed through to the tip panel.
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<ArenaRankLevelRewardWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

}
