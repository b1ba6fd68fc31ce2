/*
 * Lists the items and equipment that can be used in battle, in two tabs of one virtual list. It
 * shows the description of the picked entry and passes the chosen item to the battle window as the
 * current command. In normal battles both lists are filtered from BagModel. In type-46 battles the
 * panel requests soul battle props; OnSoulBattleProp builds items from key/value pairs and then
 * requests the prop list, whose reply appends equipment only while isJoinItem is set. Tab index 0
 * shows items and any other index shows equipment; every refresh resets the selection and the
 * description.
 */
using System;
using System.Linq;
using FairyGUI;
using ProtoVO;
using UI_Battle;
using UI_Public;
using BrinoVex;
using System.Collections.Generic;
using ILGame;


public class BattleBagPanel
{
    private BattleWindow window;

    private UI_ItemBagPanel ui;

    /// <summary>
    /// Item tab source. In type-46 battles the soul equipment is also appended here.
    /// </summary>
    private List<BagItem> m_canUseItems = new List<BagItem>();

    private List<BagItem> m_canUseEquips = new List<BagItem>();

    /// <summary>
    /// Null until a cell is clicked; it is reset by a tab change and by Close.
    /// </summary>
    private BagItem m_selectItem;

    /// <summary>
    /// Set only after OnSoulBattleProp runs, so prop-list replies that were requested elsewhere do
    /// not add equipment here.
    /// </summary>
    private bool isJoinItem;
    public BattleBagPanel(BattleWindow battleView, UI_ItemBagPanel bagUI)
    {
        this.window = battleView;
        this.ui = bagUI;
        this.init();
    }
    
    /// <summary>
    /// The bag list is virtual, so cells are recycled and get their data through bagListRenderer.
    /// Links in the description are forwarded to FGUIUtils.ClickLink.
    /// </summary>
    private void init()
    {
        this.ui.m_closeBtn.onClick.Add(this.onClickCloseBtn);
        this.ui.m_useBtn.onClick.Add(this.onClickUse);
        this.ui.m_bagList.itemRenderer = this.bagListRenderer;
        this.ui.m_bagList.SetVirtual();
        this.ui.m_bagList.onClickItem.Add(this.onClickItem);

        this.ui.m_list_btn.onClickItem.Add(this.onClickListBtn);

        this.ui.m_itemDes.GetChildAt(0).onClickLink.Add(FGUIUtils.ClickLink);
    }

    public void Show()
    {
        this.m_canUseItems.Clear();
        this.m_canUseEquips.Clear();
        // The tab is reset to 0 before refreshing, so the renderer indexes into the item list.
        this.ui.m_list_btn.selectedIndex = 0;
        this.refreshList();

        this.SetPanelState(true);
    }

    private void refreshList()
    {
        // The type-46 path returns at once; the list is filled later by the OnSoulBattleProp and
        // _UpdatePropList events.
        if (Hot_BattleMgr.Ins.BattleType == 46)
        {
            ProxyMgr.Ins.soulProxy.ReqSoulBattleProp();
            return;
        }
        else
        {
            m_canUseItems = BagModel.Ins.GetBagItemList().FindAll(a => a.canUseInBattleItem());
            m_canUseEquips = BagModel.Ins.GetBagItemList().FindAll(a => a.canUseInBattleEquip());
            selectListBtn();

            this.ui.m_itemDes.text = ""; 
            // With nothing usable in either tab, the back button is shown.
            if (this.m_canUseItems.Count + this.m_canUseEquips.Count == 0)
            {
                this.window.ShowBackBtnState(true);
            }
        }
    }
    

    /// <summary>
    /// Equipment gets its attribute text from BagModel in colour #FFF9D9, and other items show
    /// their plain description. A null selection leaves the text unchanged.
    /// </summary>
    private void refreshItemDecs()
    {
        if (m_selectItem != null)
        {
            if (this.m_selectItem.isEquipItem())
            {
                this.ui.m_itemDes.text = BagModel.Ins.setAttriBasicsDesc(m_selectItem, 0, "#FFF9D9");
            }
            else
            {
                this.ui.m_itemDes.text = m_selectItem.Description;
            }
        }


    }

    /// <summary>
    /// Picks its source list from the current tab, so numItems, which selectListBtn sets from the
    /// same tab, must match that list.
    /// </summary>
    private void bagListRenderer(int index, GObject cell)
    {
        UI_ItemPublicFrame item = cell as UI_ItemPublicFrame;
        BagItem itemData = this.ui.m_list_btn.selectedIndex == 0?m_canUseItems[index]: m_canUseEquips[index];
        item.data = itemData;
        item.m_qualityCon.selectedIndex = itemData.ItemQuality;
        FGUIUtils.ShowItemIcon(item.m_itemIcon,itemData.Icon, IconType.PropItem);
        FGUIUtils.TryShowEquipMagicIcon(item, itemData);
        item.m_num.text = itemData.Count.ToString();
    }

    /// <summary>
    /// Stores the selection, hides the back button and opens an item-tips popup of type
    /// BattleUseItem.
    /// </summary>
    private void onClickItem(EventContext context)
    {
        UI_ItemPublicFrame cell = context.data as UI_ItemPublicFrame;
        this.m_selectItem = cell.data as BagItem;
      
        this.refreshItemDecs();
        this.window.ShowBackBtnState(false);

        TipsMgr.Ins.OpenPopup(m_selectItem.Id, PopupViewType.ItemTips, TipsType.BattleUseItem);
    }

    public void AddEvent()
    {
        EventDispatcher.AddEventListener<AckSoulBattleProp>(EventID.SOULWARBattleProp_Update, OnSoulBattleProp);
        EventDispatcher.AddEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update, this._UpdatePropList);
        EventDispatcher.AddEventListener(EventID.BattleUseBagItem, this.BattleUseBagItem);
    }
    private void SetPanelState(bool isShow)
    {
        if(this.ui.visible != isShow)
        {
            this.ui.visible = isShow;
        }
    }
    public void RemoveEvent()
    {
        EventDispatcher.RemoveEventListener<AckSoulBattleProp>(EventID.SOULWARBattleProp_Update, OnSoulBattleProp);
        EventDispatcher.RemoveEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update, this._UpdatePropList);
        EventDispatcher.RemoveEventListener(EventID.BattleUseBagItem, this.BattleUseBagItem);
    }

    /// <summary>
    /// Each AttrKey becomes the item's config id, index and id, and AttrValue becomes its count;
    /// for example, key 2001 with value 3 gives three of item 2001. isJoinItem is set before the
    /// prop-list request so that the reply is accepted.
    /// </summary>
    private void OnSoulBattleProp(AckSoulBattleProp cmd)
    {

        var items = cmd.PropList.ToArray();

        m_canUseItems.Clear();

        for (int i = 0; i < items.Length; i++)
        {
            BagItem data = new BagItem();
            data.UpdateConfigId(items[i].AttrKey);
            data.UpdateIndex(items[i].AttrKey);
            data.UpdateCount(items[i].AttrValue);
            data.UpdateId(items[i].AttrKey);
            m_canUseItems.Add(data);
        }

        isJoinItem = true;
        ProxyMgr.Ins.soulProxy.ReqSoulPropList();
    }

    private void _UpdatePropList(AckSoulPropList cmd)
    {
        if (!isJoinItem)
        {
            return;
        }

        // Each piece of equipment is added to the item tab with a count of 1 and its ConfigId as
        // the index.
        var items = cmd.Equips.ToArray();

        for (int i = 0; i < items.Length; i++)
        {
            BagItem data = FGUIUtils.CreateBagItemData(items[i]);
            data.UpdateCount(1);
            data.UpdateIndex(items[i].ConfigId);
            m_canUseItems.Add(data);
        }

        this.selectListBtn();
    }

    

    /// <summary>
    /// The checks run in order: use level (tip 73002 with the level text), then battle use (tip
    /// 520075), then, in type-46 battles, a count of zero or less, which closes the panel silently.
    /// With no selection, this acts like the close button.
    /// </summary>
    private void onClickUse()
    {
        if (this.m_selectItem != null)
        {
            if(!m_selectItem.isCanUseLevel)
            {
                TipsMgr.Ins.ShowLanguageTips(73002, m_selectItem.UseLevelStr);
                return;
            }

            if (!m_selectItem.canUseInBattle())
            {
                TipsMgr.Ins.ShowLanguageTips(520075);
                return;
            }

            if (Hot_BattleMgr.Ins.BattleType == 46)
            {
                if (m_selectItem.Count <= 0)
                {
                    Close();
                    return;
                }
               
            }
            
            this.window.SetCurItemCommand(m_selectItem);
            this.Close();
        }
        else
        {
            this.onClickCloseBtn();
        }

    }

    /// <summary>
    /// Besides hiding the panel, it cancels the pending command choice: the window state becomes
    /// Nono and the battle manager ends selection.
    /// </summary>
    private void onClickCloseBtn()
    {
        this.Close();

        //清空选中的启动指令状态
        this.window.curSelectState = SelectCommand.Nono;
        this.window.ResetCurSelectState();

        Hot_BattleMgr.Ins.endSelect();
    }

    private void onClickListBtn(EventContext context)
    {
        this.selectListBtn();
    }

    /// <summary>
    /// Resets the selection and the description on every tab change or list refresh, so a selection
    /// never points into the other tab's list.
    /// </summary>
    private void selectListBtn()
    {
        if (this.ui.m_list_btn.selectedIndex == 0)
        {
            this.ui.m_bagList.numItems = m_canUseItems.Count;
        }
        else
        {
            this.ui.m_bagList.numItems = m_canUseEquips.Count;
        }
        
        this.ui.m_bagList.ClearSelection();
        this.m_selectItem = null;
        this.ui.m_itemDes.text = "";
        this.window.ShowBackBtnState(true);
    }

    /// <summary>
    /// Handles the BattleUseBagItem event with the same checks as the use button.
    /// </summary>
    private void BattleUseBagItem()
    {
        this.onClickUse();
    }

    /// <summary>
    /// Clearing isJoinItem makes any late prop-list reply be ignored.
    /// </summary>
    public void Close()
    {
        this.isJoinItem = false;
        this.m_selectItem = null;
        this.SetPanelState(false);
    }
}
