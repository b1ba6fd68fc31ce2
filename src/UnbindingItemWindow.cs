/*
 * Lets the player pick a bound bag item, choose a count and request unbinding at a per-item price,
 * with a second view that previews the configured unbindable items. Show returns to the main view
 * and calls refreshItems, which fills the virtual list from currentItems and fires a simulated
 * click on a row. onItemSelect then stores currentSelect, redraws the details and sets
 * CurrentSelectNum to 1, and the property's setter redraws the price and the count text. The plus
 * and minus buttons and the number field keep the count between 1 and the item's Count. A bag
 * update reloads the items and tries to reselect the same item by Id.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Common;
using UI_Public;
using BrinoVex;

public class UnbindingItemWindow : UIBaseViewMode
{
    private UI_UnbindingItemWindow window;
    /// <summary>
    /// Cached list of bound items. It is set to null in Close, refilled lazily by refreshItems and
    /// replaced by onItemUpdate.
    /// </summary>
    List<BagItem> currentItems;
    BagItem currentSelect;
    /// <summary>
    /// Backing field. Writing it directly skips the refresh that the CurrentSelectNum setter
    /// performs.
    /// </summary>
    int currentSelectNum;
    public override string name { get { return "UnbindingItemWindow"; } }
    public override string Package { get { return "UI_Common"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> super = new List<string>();
            super.Add("UI_Public");
            return super;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_UnbindingItemWindow>();
        window.m_btnPreview.onClick.Add(onPreviewBtnClick);
        window.m_closeBtn.onClick.Add(onPreviewCloseClick);
        window.m_btn_add.onClick.Add(() => { onNumChangeClick(true); });
        window.m_btn_sub.onClick.Add(() => { onNumChangeClick(false); });
        window.m_Unbind.onClick.Add(onBtnUnbindClick);
        window.m_txt_Num.onFocusOut.Add(onNumInputChange);
        window.m_txtTips.text=FGUIUtils.GetStringByLangID(480193);

        (window.m_Bg as UI_BgPublicView).m_closeButton.onClick.Add(OnClickClose);

        InitResource(window.m_cnt_resource);

        window.m_itemList.itemRenderer = onBagItemRender;
        window.m_itemList.SetVirtual();

        window.m_preList.itemRenderer = onPreviewItemRender;
        window.m_preList.SetVirtual();
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.BagList_Update, onItemUpdate);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, onItemUpdate);
        base.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        window.m_showType.selectedIndex = 0;
        refreshItems(0);
    }

    /// <summary>
    /// Redraws only when the value changes. Setting the same count again leaves both the price and
    /// the number text as they were.
    /// </summary>
    int CurrentSelectNum
    {
        set
        {
            if (currentSelectNum != value)
            {
                currentSelectNum = value;
                refreshUnbindPrice();
                refreshSelectNum();
            }
        }
        get { return currentSelectNum; }
    }
    void onItemUpdate()
    {
        currentItems = BagModel.Ins.GetBindItems();
        if (currentSelect != null)
        {

            // Finds the previously selected item by Id in the reloaded list. If the item is gone,
            // the first row is selected instead.
            int index = -1;
            for (int i = 0; i < currentItems.Count; i++)
            {
                if (currentItems[i].Id == currentSelect.Id)
                {
                    index = i;
                    break;
                }
            }
            refreshItems(index >= 0 ? index : 0);
        }
        else
        {
            refreshItems(0);
        }
    }
    void refreshItems(int selectIndex = 0)
    {
        if(currentItems==null)
        {
            currentItems = BagModel.Ins.GetBindItems();
        }
        window.m_itemList.numItems = currentItems.Count;
        // Selection is cleared here. The simulated row click below sets it again through
        // onItemSelect.
        currentSelect = null;
        if (currentItems == null || currentItems.Count == 0)
        {
            window.m_isHasItem.selectedIndex = 1;
            currentSelect = null;
            refreshItemInfo();     
        }
        else
        {
            window.m_isHasItem.selectedIndex = 0;
            // Row 0 is clicked through child 0 directly. Any other index is first scrolled into
            // view so the virtual list has a row object for it, and is then mapped from item index
            // to child index before its click fires.
            if (selectIndex == 0)
            {
                window.m_itemList.GetChildAt(selectIndex).onClick.Call();
            }
            else
            {
                window.m_itemList.ScrollToView(selectIndex, false);
                var childIndex = window.m_itemList.ItemIndexToChildIndex(selectIndex);
                window.m_itemList.GetChildAt(childIndex).onClick.Call();
            }
        }
    }

    /// <summary>
    /// Items whose Bind equals 4 get the alternate state in both the row and the details, and no
    /// price is shown for them.
    /// </summary>
    bool checkDotUnbind(BagItem item)
    {
      return  item.Bind == 4;
    }

    void onBagItemRender(int index, GObject obj)
    {
        UI_UnbindingItem item = obj as UI_UnbindingItem;
        BagItem bagItem = currentItems[index];
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(bagItem.ConfigId, 0, bagItem.Count, 0, bagItem.Bind,false,false);
        setItemData(item.m_item, itemData);
        // Stores the row index so onItemSelect can find the BagItem. onClick is cleared first so a
        // recycled row keeps a single handler.
        item.data = index;
        item.m_bingType.selectedIndex = checkDotUnbind(bagItem)?1:0;
        item.onClick.Clear();
        item.onClick.Add(onItemSelect);
    }

    void onItemSelect(EventContext @event)
    {
        int index= (int)(@event.sender as GObject).data;
        BagItem item = currentItems[index];
        currentSelect = item;
        window.m_itemList.selectedIndex = index;
        refreshItemInfo();
        CurrentSelectNum = 1;
    }

    void refreshItemInfo()
    {
        if (currentSelect == null)
        {
            window.m_selelctItem.selectedIndex = 1;
            return;
        }
        window.m_selelctItem.selectedIndex=0;
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(currentSelect.ConfigId, 0, currentSelect.Count, 0, currentSelect.Bind,false,false);
        setItemData(window.m_item, itemData);
        window.m_itemName.SetVar("quality", FGUIUtils.GetItemQualityColor(currentSelect.ItemQuality)).SetVar("name", currentSelect.ItemName).FlushVars();
        // For items whose config factionName is "Item_usePercious" and whose MapId is positive, a
        // location line is added to the description, formatted from the scene name and MapX/MapY.
        // The attribute text is the same in every branch.
        if (currentSelect.Config != null && currentSelect.Config.factionName == "Item_usePercious")
        {
            string des = currentSelect.Description;
            if (currentSelect != null && currentSelect.MapId > 0)
            {
                ConfigSceneVO jumpConfig = ConfigSceneMgr.Ins.getVO(currentSelect.MapId);
                string str = string.Format(FGUIUtils.GetStringByLangID(520274), FGUIUtils.GetStringByLangID(jumpConfig.name), currentSelect.MapX, currentSelect.MapY);
                des += ConfigColorMgr.Ins.StrFilter(str);
                string attrdesc = BagModel.Ins.setAttriBasicsDesc(currentSelect);
                window.m_desText.text = attrdesc;
            }
            else
            {
                string attrdesc2 = BagModel.Ins.setAttriBasicsDesc(currentSelect);
                window.m_desText.text = attrdesc2;
            }
            window.m_itemDesc.text = des;
        }else
        {
            string attrdesc = BagModel.Ins.setAttriBasicsDesc(currentSelect);
            window.m_desText.text = attrdesc;
            window.m_itemDesc.text = currentSelect.Description;
        }
            

        // Items in the Bind 4 state stop here and skip the price refresh.
        if (checkDotUnbind(currentSelect))
        {
            window.m_selectItemState.selectedIndex = 1;
            return;
        }
        window.m_selectItemState.selectedIndex = 0;
        refreshUnbindPrice();
    }

    void refreshUnbindPrice()
    {
        if (currentSelect == null|| checkDotUnbind(currentSelect))
        {
            return;

        }
        ConfigUnbindItemVO csv = ConfigUnbindItemMgr.Ins.getVO(currentSelect.ConfigId);
        window.m_costIcon.url = FGUIUtils.GetCoinUrl(400001);
        // Cost is the configured access value times the count. For example, access 20 and count 3
        // shows 60.
        window.m_costNum.text = string.Format("{0}", csv.access * currentSelectNum);
    }

    /// <summary>
    /// Steps the count by one, clamped between 1 and currentSelect.Count, so it reads the current
    /// selection. At Count 5, plus at 5 stays 5 and minus at 1 stays 1.
    /// </summary>
    void onNumChangeClick(bool isAdd)
    {
        int num = CurrentSelectNum;
        if (isAdd)
        {
            if (CurrentSelectNum < currentSelect.Count)
            {
                num++;
            }
        }
        else
        {
            if (CurrentSelectNum > 1)
            {
                num--;
            }
        }
        if (num != currentSelectNum)
        {
            CurrentSelectNum = num;
        }
    }

    void refreshSelectNum()
    {
        window.m_txt_Num.text = currentSelectNum.ToString();
    }
    /// <summary>
    /// Runs on focus out. Text that does not parse becomes 0 and is then raised to 1, and values
    /// above Count are lowered to Count. For example, "abc" becomes 1, and "99" with Count 5
    /// becomes 5, with the field text rewritten to match.
    /// </summary>
    void onNumInputChange()
    {          
        int input;
        if (!int.TryParse(window.m_txt_Num.text, out input))
        {
            input = 0;
        }
        if (input > currentSelect.Count)
        {
            window.m_txt_Num.text = currentSelect.Count.ToString();
            input = currentSelect.Count;
        }else if(input<=0)
        {
            window.m_txt_Num.text = "1";
            input = 1;
        }
        CurrentSelectNum = input;
    }

    void onBtnUnbindClick()
    {
        if(currentSelect==null)
        {
            return;
        }
        // Sends the item's bag Index, not its Id, together with the chosen count.
        ProxyMgr.Ins.bagProxy.ReqUnBindItem2(currentSelect.Index, currentSelectNum);
    }

    void onPreviewBtnClick()
    {
        window.m_showType.selectedIndex = 1;
        refreshPreviewItems();
    }

    void onPreviewCloseClick()
    {
        window.m_showType.selectedIndex = 0;
    }

    void refreshPreviewItems()
    {
        // Sets the preview row count and resets the shown price to "0" until a preview row is
        // clicked.
        List<ConfigUnbindItemVO> showList = ConfigUnbindItemMgr.Ins.GetPreviewList();
        window.m_preList.numItems = showList.Count;
        refreshPreviewPrice(null);
    }

    void onPreviewItemRender(int index, GObject obj)
    {
        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        // Rendering and clicking both fetch the preview list again, and the stored row index is
        // used against that fresh list.
        var showItems = ConfigUnbindItemMgr.Ins.GetPreviewList();
        ConfigUnbindItemVO itemVO = showItems[index];
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(itemVO.id, 0, 0, 0, 0, false,true);
        setItemData(item, itemData);
        item.data = index;
        item.onClick.Clear();
        item.onClick.Add(onPreItemClick);
    }
    void refreshPreviewPrice(ConfigUnbindItemVO csv)
    {
        window.m_preCostIcon.url = FGUIUtils.GetCoinUrl(400001);
        if (csv == null)
        {
            window.m_preCost.text = "0";
            return;
        }
        window.m_preCost.text = string.Format("{0}", csv.access);

    }

    void onPreItemClick(EventContext @event)
    {
        var index= (int)(@event.sender as GObject).data;
       var showItems= ConfigUnbindItemMgr.Ins.GetPreviewList();
        ConfigUnbindItemVO itemData = showItems[index];
        window.m_preList.selectedIndex = index;
        // Opens the item tip anchored to the clicked row and shows that item's single-unit access
        // price.
        TipsMgr.Ins.OpenPopup(itemData.id, PopupViewType.ItemTips, TipsType.NormalItem, @event.sender);
        refreshPreviewPrice(itemData);
    }

    public override void Close()
    {
        base.Close();
        // Drops the cached items so the next Show reloads them from the bag. currentSelect is left
        // as it is.
        currentItems = null;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
