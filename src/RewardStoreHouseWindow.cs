/*
 * Shows a warehouse grid of reward items. Show requests the warehouse, and each bag-update event
 * rebuilds the view from the model's slot dictionary. The grid is a virtual list with a fixed
 * count of LaiJiCardWarehouse cells: a cell whose index is a key in the dictionary shows that item
 * and can be clicked, and any other cell is blanked and made untouchable. Clicking an item shows
 * it in a detail frame, while get and give-up send the Index values of the selected items. One-key
 * get and sort are sent only when the warehouse holds items.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_LuckCard;
using UI_Public;
using BrinoVex;

public class RewardStoreHouseWindow : UIBaseViewMode
{
    UI_RewardStoreHouseWindow window;

    /// <summary>
    /// Warehouse items keyed by grid slot index; renderItemList treats a missing key as an empty
    /// slot.
    /// </summary>
    private Dictionary<int, BagItem> m_bagItems;

    /// <summary>
    /// Item last clicked and shown in the detail frame; updateView clears it.
    /// </summary>
    private BagItem m_curSelectItem;

    /// <summary>
    /// Reused buffer of item Index values sent with get or give-up; setSelectIndex refills it
    /// before each request.
    /// </summary>
    private List<int> m_selectIndexs;
    private UI_ItemPublicFrame m_selectItemUI;

    public override string name
    {
        get
        {
            return "RewardStoreHouseWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_LuckCard";
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    public override void Init()
    {
        window = getUiWindow<UI_RewardStoreHouseWindow>();
        window.m_closeBtn.onClick.Add(new EventCallback0(closeBtnClick));
        window.m_getBtn.onClick.Add(new EventCallback0(onClickGetBtn));
        window.m_giveUpBtn.onClick.Add(new EventCallback0(onClickGiveUpBtn));
        window.m_oneKeyGetBtn.onClick.Add(new EventCallback0(onClickOneKeyGetBtn));
        window.m_sortUpBtn.onClick.Add(new EventCallback0(onClickSortBtn));
        window.m_itemList.itemRenderer = (new ListItemRenderer(renderItemList));
        // Being virtual, the list reuses cells, so each render must set or clear every field,
        // including touchable.
        window.m_itemList.SetVirtual();

        m_selectIndexs = new List<int>();
        m_selectItemUI = window.m_curItem as UI_ItemPublicFrame;
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.LuckCardBagUpdate, updateView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.LuckCardBagUpdate, updateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouse();
    }

    private void updateView()
    {
        // Selection and detail are reset because slot contents can change after a get, discard or
        // tidy.
        m_selectIndexs.Clear();
        m_curSelectItem = null;
        m_bagItems = HotSingleton<LuckCardModel>.Ins.GetStoreHouseList();
        // The cell count is the configured capacity, not the item count, so unused slots are drawn
        // as blanks.
        window.m_itemList.numItems = ConfigAllControlVO.LaiJiCardWarehouse;
        window.m_itemList.ClearSelection();

        refreshSelectCount();
    }

    void refreshSelectCount()
    {
        // The count comes from the list's own selection and does not depend on m_curSelectItem.
        var count = window.m_itemList.GetSelection().Count;
        window.m_selectCount.text = (count.ToString());
        if (m_curSelectItem != null)
        {
            setItemData(m_selectItemUI, m_curSelectItem, true);
            window.m_itemDes.text = (m_curSelectItem.Description);
        }
        else
        {
            m_selectItemUI.m_itemIcon.texture = null; 
            m_selectItemUI.m_qualityCon.selectedIndex = (0);
            m_selectItemUI.m_num.text = ("");
            window.m_itemDes.text = ("");
        }
    }

    void renderItemList(int index, GObject cell)
    {
        var item = cell as UI_ItemPublicFrame;
        if (m_bagItems.ContainsKey(index))
        {
            BagItem data = m_bagItems[index];
            CommonConfigItemData itemData = new CommonConfigItemData(data, false, true);
            setItemData(item, itemData);
            item.data = (data);
            item.onClick.Add(new EventCallback1(onClickItem));
            item.touchable = (true);
        }
        else
        {
            resetItem(item, index);
        }
    }

    void resetItem(UI_ItemPublicFrame item, int index)
    {
        item.m_itemIcon.texture = null;
        item.m_qualityCon.selectedIndex = (7);
        item.m_bindCtrl.selectedIndex = (0);
        item.m_num.text = ("");
        // Stores the slot index instead of a BagItem, so the cast in onClickItem gives null and
        // the detail view stays as it is.
        item.data = (index);
        item.touchable = (false);
    }

    void onClickItem(EventContext context)
    {
        var data = (context.sender as UI_ItemPublicFrame).data as BagItem;
        if (data != null)
        {
            m_curSelectItem = data;
        }
        refreshSelectCount();
    }

    void onClickGetBtn()
    {
        setSelectIndex();
        if (m_selectIndexs.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseReceive(m_selectIndexs);
        }
    }

    void onClickGiveUpBtn()
    {
        setSelectIndex();
        if (m_selectIndexs.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseDiscard(m_selectIndexs);
        }
    }

    void setSelectIndex()
    {
        m_selectIndexs.Clear();
        var selectIndexList = window.m_itemList.GetSelection();
        for (int i = 0; i < selectIndexList.Count; i++)
        {
            // Selection holds item indices, which are the slot keys of m_bagItems. Empty cells are
            // not touchable, so they should not be selected.
            var item = m_bagItems[selectIndexList[i]];
            // Sends the item's own Index field, not the grid position it was selected at.
            m_selectIndexs.Add(item.Index);
        }
    }

    void onClickOneKeyGetBtn()
    {
        if (m_bagItems != null && m_bagItems.Count > 0)
        {
            // A null list asks to receive everything; the check above keeps the request from going
            // out for an empty warehouse.
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseReceive(null);
        }
    }

    void onClickSortBtn()
    {
        if (m_bagItems != null && m_bagItems.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseTidy();
        }
    }

    void closeBtnClick()
    {
        WindowManager.Instance.Close<RewardStoreHouseWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
