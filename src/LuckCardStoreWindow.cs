/*
 * Shows a store window listing purchasable shop entries and lets the player buy a chosen quantity
 * of one. Show loads the id list into a virtual list and fakes a click on the first cell, so
 * onClickItem sets m_config and resets m_curCount to 1 before any detail refresh runs. The add and
 * remove buttons change m_curCount within 1..999 and redraw the detail panel, including total cost
 * and owned points. The buy button sends the selected entry id and quantity to the store proxy.
 */
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using BrinoVex;

/***
 * 抽卡商店界面
 * ***/
public class LuckCardStoreWindow : UIWindowBase
{
    UI_LuckCard.UI_LuckCardStoreWindow window;
    //商品ID列表
    private List<int> m_shopItems;
    //当前选中的商品
    private ConfigLaijiShopVO m_config;
    //商品数量
    int m_curCount;
    #region Property

    public override string name { get { return "LuckCardStoreWindow"; } }

    public override string Package { get { return "UI_LuckCard"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependlist = new List<string>();
            dependlist.Add("UI_Public");
            return dependlist;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    #endregion

    public override void Init()
    {
        window = getUiWindow<UI_LuckCard.UI_LuckCardStoreWindow>();

        window.m_closeBtn.onClick.Add(closeBtnClick);
        window.m_shopList.itemRenderer = renderListItem;
        window.m_shopList.onClickItem.Add(onClickItem);
        window.m_shopList.SetVirtual();

        //数量
        window.m_guantity.m_addBtn.onClick.Add(onAddClick);
        // onAddClick is also registered for long press, so both the tap path and the long-press
        // path go through the same 999 cap.
        FGUIUtils.LongPressAdd(window.m_guantity.m_addBtn, false, 0.5f, 0.02f, onAddClick);
        window.m_guantity.m_delBtn.onClick.Add(onDelClick);
        FGUIUtils.LongPressAdd(window.m_guantity.m_delBtn, false, 0.5f, 0.02f, onDelClick);
        //买
        window.m_buyBtn.onClick.Add(onClickBuyBtn);
    }

    public override void AddListener()
    {
        // updateItemDetails reads m_config, which is only assigned in onClickItem, so this refresh
        // depends on a selection already existing.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateItemDetails);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateItemDetails);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        updateView();
    }

    void updateView()
    {
        m_shopItems = HotSingleton<ConfigLaijiShopMgr>.Ins.getShopIdList();
        // numItems has to be set before GetChildAt(0) so that the virtual list has already created
        // its first cell.
        window.m_shopList.numItems = m_shopItems.Count;
        window.m_shopList.ClearSelection();
        // Calling the first cell's click goes through the list's item-click routing into
        // onClickItem, which selects the first entry and fills the details.
        window.m_shopList.GetChildAt(0).onClick.Call();
    }
    //列表渲染
    void renderListItem(int index, GObject cell)
    {
        UI_LuckCard.UI_ShopItem item = cell as UI_LuckCard.UI_ShopItem;
        UI_Public.UI_ItemPublicFrame icon = item.m_item as UI_Public.UI_ItemPublicFrame;

        int id = m_shopItems[index];
        ConfigLaijiShopVO vo = HotSingleton<ConfigLaijiShopMgr>.Ins.getVO(id);
        // The VO is stored on the cell so that onClickItem can read it straight from the clicked
        // cell. Virtual cells are reused, so this value is overwritten on every render.
        item.data = vo;

        //品质
        icon.m_qualityCon.selectedIndex = FGUIUtils.GetItemQualityCon(vo.itemId);
        FGUIUtils.ShowItemIcon(icon.m_itemIcon, FGUIUtils.GetItemIconId(vo.itemId), IconType.PropItem);
        icon.m_bindCtrl.selectedIndex = vo.isBind;
        item.m_name.text = FGUIUtils.GetItemName(vo.itemId, false);
        item.m_price.text = vo.cost.ToString();
    }

    //刷新物品详情
    void updateItemDetails()
    {
        window.m_itemName.text = FGUIUtils.GetItemName(m_config.itemId, false);
        ConfigItemVO item = HotSingleton<ConfigItemMgr>.Ins.getVO(m_config.itemId);
        // Equipment gets a generated attribute description, and every other category shows its
        // language-table description.
        if (FGUIUtils.ParseItemCategory(m_config.itemId) == ConfigCategoryVO.equip)
        {
            window.m_selectItemDes.text = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(null, m_config.itemId, "#FFF9D9");
        }
        else
        {
            window.m_selectItemDes.text = FGUIUtils.GetStringByLangID(item.description, true);
        }
        window.m_guantity.m_count.text = m_curCount.ToString();
        long hasCount = 0;
        hasCount = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.rifle_point);
        //所需消耗
        window.m_totalPrice.text = string.Format("{0}", m_config.cost * m_curCount);
        window.m_hasCardPoint.text = string.Format("{0}", hasCount);
    }

    void onClickItem(EventContext context)
    {
        UI_LuckCard.UI_ShopItem item = context.data as UI_LuckCard.UI_ShopItem;
        m_config = item.data as ConfigLaijiShopVO;
        // Each new selection resets the quantity to 1, so a count never carries over from one item
        // to another.
        m_curCount = 1;
        updateItemDetails();
    }
    //购买数量增
    void onAddClick(EventContext context)
    {
        // At the upper limit of 999 the click does nothing and the panel is not redrawn.
        if (m_curCount == 999)
            return;
        m_curCount++;
        updateItemDetails();
    }
    //购买数量减
    void onDelClick(EventContext context)
    {
        // The quantity never drops below 1.
        if (m_curCount == 1)
            return;
        m_curCount--;
        updateItemDetails();
    }
    //点击购买按钮
    void onClickBuyBtn()
    {
        // The constant 6 and the current quantity are sent as they are. No price or balance check
        // is made on this side.
        HotSingleton<ProxyMgr>.Ins.storeProxy.ReqBuyShopItem(6, m_config.id, m_curCount);
    }

    void closeBtnClick()
    {
        Singleton<WindowManager>.Instance.Close<LuckCardStoreWindow>();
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
