/*
 * Shows a tree menu of brave-land entries, with one folder holding one sub-node per configured
 * sub-menu, a virtual reward list and a one-slot cost list. Init wires the renderers and handlers,
 * builds the tree and asks the dungeon proxy for page data. Show then clicks the folder and its
 * first sub-node, so treeNodeClick sets m_config before anything reads it. refreshView runs on
 * each sub-node click and on every Dungeon_BraveLand_Update, rewriting the description, attempt
 * counts and list sizes from m_config and DungeonModel.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using ILGame;
using UI_Public;
using BrinoVex;

public class BraveLandEnterView : UIViewBase
{
    private UI_Dungeon.UI_BraveLandPage m_view;
    /// <summary>
    /// Config of the selected sub-node. It stays null until the first sub-node click, and
    /// refreshView and the cost renderer dereference it without a check.
    /// </summary>
    ConfigBraveLandViewVO m_config ;

    /// <summary>
    /// Reward rows for the selected entry; each inner list holds at least three ints, which
    /// itemListRender passes in order to CreateItemData.
    /// </summary>
    private List<List<int>> awardListShow;

    
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_Dungeon.UI_BraveLandPage>();

        m_view.m_pageList.treeNodeRender = treeNodeRender;
        m_view.m_pageList.onClickItem.Add(treeNodeClick);
        m_view.m_enterBtn.onClick.Add(onClickEnterBtn);
        m_view.m_getRewards.itemRenderer = itemListRender;
        m_view.m_getRewards.SetVirtual();
        m_view.m_getRewards.onClickItem.Add(onClickItem);
        
        m_view.m_costItems.itemRenderer = costItemListRender;
        m_view.m_costItems.SetVirtual();
        m_view.m_costItems.onClickItem.Add(onClickItem);
        treeNodeInit();
        
        // The page data arrives later through Dungeon_BraveLand_Update; refreshView reads
        // DungeonModel and fills the attempt counts once that data is present.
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
        var child = m_view.m_pageList.GetChildAt(0) as UI_Public.UI_TreeItem;
        // The folder is clicked before its first sub-node's cell; that second click reaches
        // treeNodeClick through the list's item-click handler, selecting entry id 1 and refreshing
        // the page.
        child.onClick.Call();
        var item = child.treeNode.GetChildAt(0);
        item.cell.onClick.Call();
        
    }

   private void treeNodeInit()
    {
        int count = ConfigBraveLandViewMgr.Ins.getSubMenuCount;
        // The outer loop runs once, creating a single folder. Sub-nodes get data 1..count, which
        // treeNodeRender and treeNodeClick use as config ids; for example, count 3 gives ids 1, 2
        // and 3.
        for (int i = 0; i < 1; i++)
        {
            GTreeNode node = new GTreeNode(true, "ui://h3h6a5f0m4bt136");
            node.data = 100;
            m_view.m_pageList.rootNode.AddChild(node);
            for (int j = 0; j < count; j++)
            {
                GTreeNode subNode = new GTreeNode(false, "ui://h3h6a5f0coaz1jj");
                subNode.data = j + 1;
                node.AddChild(subNode);
            }
        }
    }

    private void refreshView()
    {
        // Returns while the view is not open, so update events arriving then change nothing.
        if (!isOpen) return;
        m_view.m_des.text = FGUIUtils.GetStringByLangID(m_config.des);
        var braveData = DungeonModel.Ins.GetBraveLandData();
        // Without model data the attempt counter keeps its previous text, while the description
        // and both lists still refresh.
        if (braveData != null)
        {
            int curCount = braveData.ChallengeTimes;
            int maxCount = braveData.DayTotalTimes;
            m_view.m_todayNum.SetVar("count1", curCount.ToString()).SetVar("count2", maxCount.ToString()).FlushVars();
        }
        awardListShow = ConfigBraveLandViewMgr.Ins.getRewards(m_config.npcID, ActivityModel.Ins.getIsDropOutActivityTime());
        m_view.m_getRewards.numItems = awardListShow.Count;
        // The cost list always has exactly one cell, filled from the realm config that matches the
        // selected entry's id.
        m_view.m_costItems.numItems = 1;
    }

    private void treeNodeRender(GTreeNode node, GComponent obj)
    {
        // Folders get a fixed localized title; sub-nodes look up their config by the id stored in
        // node.data.
        if (node.isFolder)
        {
            (obj as UI_TreeItem).title = FGUIUtils.GetStringByLangID(720033);
        }
        else
        {
            var item = obj as UI_TreeSubItem;
            var id = (int) node.data;
            var config = ConfigBraveLandViewMgr.Ins.getVO(id);
            
            item.m_titleText.text = FGUIUtils.GetStringByLangID(config.name);
        }
    }

    private void treeNodeClick(EventContext context)
    {
        var node = (context.data as GObject).treeNode;
        // Folder clicks are ignored; only sub-nodes change the selection.
        if (!node.isFolder)
        {
            int id = (int) node.data;
            m_config = ConfigBraveLandViewMgr.Ins.getVO(id);
            refreshView();
        }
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
        // When no realm config matches, an error is logged and the cell keeps its previous content
        // and data.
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
        // Relies on a renderer having stored an Item in the cell's data before the click.
        var data = (context.data as UI_PublicItem).data as Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(data.ConfigId ,TipsType.NormalItem, context.data); 
    }

    private void onClickEnterBtn()
    {
        // Starts automatic movement to the selected entry's NPC; this handler makes no battle or
        // team check first.
        FGUIUtils.AutoMoveNPCPos(m_config.npcID);
    }

    public override void Close()
    {
        base.Close();
    }
    
}
