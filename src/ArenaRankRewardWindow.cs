/*
 * Lists the arena ranking rewards for the current cross-server value, using the reward type that
 * ArenaModel returns for 1. refreshView keeps the configs in m_rewards and sizes a virtual list.
 * The renderer gives the first three rows their own controller pages, writes the rank or rank
 * range, and fills the row's item slots, hiding unused ones. Clicking an item shows its tip.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Arena;
using UI_Public;
using UnityEngine;
using BrinoVex;

public class ArenaRankRewardWindow : UIWindowBase
{

    UI_ArenaRankRewardWindow window;
    List<ConfigRankAwardVO> m_rewards;
    public override string name
    {
        get
        {
            return "ArenaRankRewardWindow";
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
        window = getUiWindow<UI_ArenaRankRewardWindow>();
        initView();
    }

    void initView()
    {
        this.window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_rankRewardList.itemRenderer = onRenderItemList;
        window.m_rankRewardList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    void refreshView()
    {
        int crossService = ArenaModel.Ins.crossService;
        int type = ArenaModel.Ins.GetRewardType(1);
        m_rewards = ConfigRankAwardMgr.Ins.GetRewards(crossService, type);
        window.m_rankRewardList.numItems = m_rewards.Count;
    }

    void onRenderItemList(int index, GObject cell)
    {
        UI_RankRewardItem item = cell as UI_RankRewardItem;
        ConfigRankAwardVO reward = m_rewards[index];
	// Rows 0 to 2 get pages 0 to 2, and every later row shares page 3.
	if (index < 3){
        	item.m_rankCtrl.selectedIndex = index;
	}else{
		item.m_rankCtrl.selectedIndex = 3;
        }
        // A one-element ranking shows a single rank. Otherwise the first two values make a range,
        // e.g. [4, 10] shows "4~10".
        if (reward.ranking.Count == 1)
        {
            item.m_rank.text = string.Format("{0}", reward.ranking[0]);
        }
        else
        {
            item.m_rank.text = string.Format("{0}~{1}", reward.ranking[0], reward.ranking[1]);
        }

        // Each row has a fixed number of child slots, and only as many are filled as there are
        // award entries.
        for(int i = 0; i < item.m_itemList.numChildren; i++)
        {
            GObject child = item.m_itemList.GetChildAt(i);
            if(i < reward.Award.Count)
            {
                rewardItemRender(i, child, reward.Award[i]);
            }
            else
            {
                child.visible = false;
            }
        }
    }

    void rewardItemRender(int index,GObject cell,List<int> award)
    {
        cell.visible = true;
        UI_PublicItem item = cell as UI_PublicItem;
        Item data = null;
        // Two-int entries pass two arguments; entries of other lengths pass the first three.
        if (award.Count == 2)
        {
            data = FGUIUtils.CreateItemData(award[0], award[1]);
        }
        else
        {
            data = FGUIUtils.CreateItemData(award[0], award[1],award[2]);
        }
        item.data = data;
        FGUIUtils.SetPublicItem(item, data);
        // onClickItem reads the Item back from the clicked cell's data.
        item.onClick.Add(onClickItem);
    }

    void onClickItem(EventContext context)
    {
        Item item = (context.sender as UI_PublicItem).data as Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<ArenaRankRewardWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

}
