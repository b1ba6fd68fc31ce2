/*
 * Shows brave-land entries as a flat list, alongside a reward list, an attempt counter and a
 * button for buying extra attempts. Init loads the purchase tiers, wires the handlers, sizes the
 * entry list and requests page data from the dungeon proxy. Show clicks the first list item, and
 * treeNodeClick reads the config id the renderer stored on that item before calling refreshView.
 * refreshView also runs on every Dungeon_BraveLand_Update, but only once both m_config and the
 * model data exist. The enter button walks to the selected entry's NPC unless a battle or
 * team-follow state blocks it.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using UnityEngine;
using BrinoVex;

public class BraveLandView : UIViewBase
{
    private UI_Dungeon.UI_DungeonPage2 m_view;
    ConfigBraveLandViewVO m_config ;

    private List<List<int>> awardListShow;
    private List<ConfiGameplayPurchaseVO> _confiGameplayPurchaseVosList;

    
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_Dungeon.UI_DungeonPage2>();

        // Purchase tiers in order; the model's BuyTimes indexes this list to pick the next
        // purchase.
        _confiGameplayPurchaseVosList = ConfiGameplayPurchaseMgr.Ins.getListById(1);
        
        m_view.m_pageList.itemRenderer = treeNodeRender;
        m_view.m_pageList.onClickItem.Add(treeNodeClick);
        m_view.m_enterBtn.onClick.Add(onClickEnterBtn);
        m_view.m_count_add.onClick.Add(()=>
        {
            if (DungeonModel.Ins.GetBraveLandData()==null)
            {
                return;
            }
            // While tiers remain, a confirmation shows the next tier's price, consume[0][1], and
            // how many purchases are left, and only the confirm callback sends the request. For
            // example, 3 tiers and BuyTimes 1 show tier 1's price and 2 remaining.
            if(DungeonModel.Ins.GetBraveLandData().BuyTimes<_confiGameplayPurchaseVosList.Count)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(300014, () =>
                {
                    ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes((int) CostType.BraveLand); 

                }, null, new object[]
                {
                    _confiGameplayPurchaseVosList[DungeonModel.Ins.GetBraveLandData().BuyTimes].consume[0][1],
                    _confiGameplayPurchaseVosList.Count- DungeonModel.Ins.GetBraveLandData().BuyTimes
                });
                return;
                 
            }
            
            // Once every tier is used, the request is sent at once without a prompt.
            ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes((int) CostType.BraveLand); 
        });
        m_view.m_getRewards.itemRenderer = itemListRender;
        m_view.m_getRewards.SetVirtual();
        m_view.m_getRewards.onClickItem.Add(onClickItem);
        listNodeInit();
        ProxyMgr.Ins.dungeonProxy.ReqBraveRealmPage();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Dungeon_BraveLand_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Dungeon_BraveLand_Update, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Clicking the first item selects entry id 4 through treeNodeClick, so the list needs at
        // least one item.
        m_view.m_pageList.GetChildAt(0).onClick.Call();
    }

    private void listNodeInit()
    {
        int count = ConfigBraveLandViewMgr.Ins.getSubMenuCount;
        // The list is not set virtual, so this creates count items at once, each passed through
        // treeNodeRender.
        m_view.m_pageList.numItems = count;
    }

    private void refreshView()
    {
        // The update event may arrive before an entry is selected or before model data exists;
        // either case skips the refresh.
        if (!isOpen || m_config==null || DungeonModel.Ins.GetBraveLandData()==null) return;
        m_view.m_des.text = FGUIUtils.GetStringByLangID(m_config.des);
        int curCount = DungeonModel.Ins.GetBraveLandData().ChallengeTimes;
        int maxCount = DungeonModel.Ins.GetBraveLandData().DayTotalTimes;
        m_view.m_todayNum.SetVar("count1", curCount.ToString()).SetVar("count2", maxCount.ToString()).FlushVars();
        awardListShow = ConfigBraveLandViewMgr.Ins.getRewards(m_config.npcID, ActivityModel.Ins.getIsDropOutActivityTime());
        m_view.m_getRewards.numItems = awardListShow.Count;
        // 等级
        m_view.m_challengeLv.text = string.Format("{0}", ConfigAllControlVO.BraveRealmLevelopen);
    }

    private void treeNodeRender(int index, GObject obj)
    {
        GComponent item = obj as GComponent;
        // Config ids start at 4: index 0 maps to id 4 and index 2 to id 6. The id stored in
        // obj.data is what treeNodeClick reads back.
        int id = index + 4;
        obj.data = id;
        var config = ConfigBraveLandViewMgr.Ins.getVO(id);
        item.text = FGUIUtils.GetStringByLangID(config.name);
    }

    private void treeNodeClick(EventContext context)
    {
        // There is no folder check here, because every item carries an int id set by the renderer.
        var node = (context.data as GObject).data;
        int id = (int) node;
        m_config = ConfigBraveLandViewMgr.Ins.getVO(id);
        refreshView();
    }

    private void itemListRender(int index, GObject cell)
    {
        var item = cell as UI_PublicItem;

        // Cells rendered before the first refresh stay empty.
        if (awardListShow != null)
        {
            var data = FGUIUtils.CreateItemData(awardListShow[index][0], awardListShow[index][1],awardListShow[index][2]);
            item.data = data;
            FGUIUtils.SetPublicItem(item, data);
        }
    }
    
    private void costItemListRender(int index, GObject cell)
    {
        var itemPublic = cell as UI_PublicItem;
        var config =  ConfigBraveRealmMgr.Ins.getVO(m_config.id);
        if (config !=null)
        {
            var data = FGUIUtils.CreateItemData(config.cost[0], config.cost[1],0);
            itemPublic.data = data;
            FGUIUtils.SetPublicItem(itemPublic, data);
        }
        else
        {
            Zero.Log.ZeroError("not find ConfigBraveRealmVO id++++++++++++" + m_config.npcID);
        }
    }

    private void onClickItem(EventContext context)
    {
        // Relies on itemListRender having stored an Item in the cell's data.
        var data = (context.data as UI_PublicItem).data as Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(data.ConfigId ,TipsType.NormalItem, context.data); 
    }

    private void onClickEnterBtn()
    {
        // Entering is refused with a tip while returnIsBattle is true, or while the player is a
        // following team member. Only when neither holds does movement to the NPC start.
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520354);
            return;
        }
        FGUIUtils.AutoMoveNPCPos(m_config.npcID);
    }

    public override void Close()
    {
        base.Close();
    }
    
}
