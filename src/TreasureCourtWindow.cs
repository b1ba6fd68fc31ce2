/*
 * Runs a marketplace window whose tabs switch among a goods browser and sell, mine, rule and
 * withdraw views. TreasureCourtWindow builds every sub-view in Init and passes AddListener,
 * RemoveListener, Show and Close on to some of them. It also owns a filter panel whose choices are
 * saved in PlayerPrefs, under keys named after TreasureCourtFilterType values. TreasureView reads
 * those keys back through returnPrefs when it builds a shop request for treasureCourtProxy, and it
 * fills its list when TREASUREVIEW_UPDATE delivers an AckRmbShopInfo. A stored -1 means no choice
 * for that filter, and Show writes -1 to every filter key before any sub-view is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FairyGUI;
using ILGame;
using BrinoVex;
using UI_TreasureCourt;
using UI_Public;
 
public class TreasureCourtWindow : UIBaseViewMode
{
    private UI_TreasureCourt.UI_TreasureCourtWindow window;  
    private TreasureView treasureView;   
    /// <summary>
    /// Unlike the other sub-views, this is the generated panel component itself, taken from the
    /// window in Init rather than wrapped in a view class.
    /// </summary>
    private UI_TreasureCourtFilterView courtFilterView;  
    private TreasureCourtSellView treasureCourtSellView;
    private TreasureCourtMineView treasureCourtMineView;
    private TreasureCourtRuleView treasureCourtRuleView;
    /// <summary>
    /// Only Init and Show reach this view's field: Init calls its Init, and Show calls its Show.
    /// AddListener, RemoveListener and Close are passed to treasureView, treasureCourtSellView and
    /// treasureCourtMineView only, and Show also reaches treasureCourtRuleView.
    /// </summary>
    private TreasureCourtWithDrawView treasureCourtWithDrawView;
    
    public override string name { get { return "TreasureCourtWindow"; } }
    public override string Package { get { return "UI_TreasureCourt"; } }
    public override List<string> DependPackageList { get { return new List<string>() { "UI_Public" }; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }

    public override void Init()
    {        
        window = getUiWindow<UI_TreasureCourt.UI_TreasureCourtWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        treasureView = new TreasureView();
        // Each sub-view gets the same root component and this window as owner. The sub-views then
        // look this window up again through getWindow to call courtFilterUpdate, setPriceSortPrefs
        // and returnPrefs.
        treasureView.Init(window, this);

        treasureCourtSellView = new TreasureCourtSellView();
        treasureCourtSellView.Init(window, this);

        treasureCourtMineView = new TreasureCourtMineView();
        treasureCourtMineView.Init(window, this);

        treasureCourtRuleView = new TreasureCourtRuleView();
        treasureCourtRuleView.Init(window, this);

        treasureCourtWithDrawView = new TreasureCourtWithDrawView();
        treasureCourtWithDrawView.Init(window, this);

        // The tag button at index 2 is hidden, while Show later clicks the one at index 4.
        window.m_tagButton.GetChildAt(2).visible = false;
        window.m_TreasureCourt.onChanged.Add(TreasureCourtChanged);

        InitResource(window.m_cnt_resource);
        #region 各种筛选

        courtFilterView = window.m_TreasureCourtFilterView;
        courtFilterView.m_closeButton.onClick.Add(courtFilterCloseButtonClick);
        courtFilterView.m_confirmButton.onClick.Add(courtFilterConfirmButtonClick);
        courtFilterView.m_resetButton.onClick.Add(courtFilterResetButtonClick);

        // Each of these handlers rewrites its own input text into a fixed range, so
        // confirmFilterPrefs reads clamped numbers.
        courtFilterView.m_priceMin.onChanged.Add(priceMinChanged);
        courtFilterView.m_priceMax.onChanged.Add(priceMaxChanged);

        courtFilterView.m_minLevel.onChanged.Add(minLevelChanged);
        courtFilterView.m_maxLevel.onChanged.Add(maxLevelChanged);
        #endregion
    }

    /// <summary>
    /// Reacts to the tab controller. Tab 0 re-clicks the first category in the goods browser, which
    /// leads to a new shop request. Tab 1 asks the proxy for the player's own sale goods, and tab 2
    /// refreshes the mine view. Any other index does nothing.
    /// </summary>
    private void TreasureCourtChanged()
    {
        if (window.m_TreasureCourt.selectedIndex == 0)
        {
            treasureView.updateButtonClick();
        }
        else if (window.m_TreasureCourt.selectedIndex == 1)
        {
            ProxyMgr.Ins.treasureCourtProxy.ReqMySaleGoodInfo();            
        }
        else if (window.m_TreasureCourt.selectedIndex == 2)
        {
            treasureCourtMineView.VerticalUpdateShow();
        }
    }

    /// <summary>
    /// Hides the panel without saving. The next screenButtonClick reloads the panel from
    /// PlayerPrefs through courtFilterUpdate, so unsaved edits are dropped.
    /// </summary>
    private void courtFilterCloseButtonClick()
    {
        window.m_isShowFilterView.selectedIndex = 0;
    }

    private void courtFilterConfirmButtonClick()
    {
        // The order matters: the values are saved before reqLookShopList runs, because that
        // request reads them back through returnPrefs.
        window.m_isShowFilterView.selectedIndex = 0;
        confirmFilterPrefs();
        treasureView.reqLookShopList();
    }

    /// <summary>
    /// List filters are stored as the GList selectedIndex, and text filters as Int32.Parse of the
    /// input text. Int32.Parse throws on text that is not an integer, and that stops the keys after
    /// the failing one from being written.
    /// </summary>
    private void confirmFilterPrefs()
    {
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_State, courtFilterView.m_stateList.selectedIndex);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Trans, courtFilterView.m_transList.selectedIndex);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Type, courtFilterView.m_petBlood.selectedIndex);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMin, Int32.Parse(courtFilterView.m_priceMin.text));
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMax, Int32.Parse(courtFilterView.m_priceMax.text));
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMin, Int32.Parse(courtFilterView.m_minLevel.text));
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMax, Int32.Parse(courtFilterView.m_maxLevel.text));

    }


    /// <summary>
    /// The key is the enum member's name, for example "TreasureCourtFilterType_State". Every reader
    /// in this class builds the same key the same way.
    /// </summary>
    private void setPrefs(TreasureCourtFilterType treasure, int num)
    {
        PlayerPrefs.SetInt(treasure.ToString(), num);
    }

    /// <summary>
    /// Writes -1 to every filter key and clears the matching lists and inputs. The PriceSort key is
    /// not touched, so the sort direction survives a reset and every new Show.
    /// </summary>
    private void courtFilterResetButtonClick()
    {
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_State, -1);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Trans, -1);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Type, -1);

        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMin, -1);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMax, -1);

        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMin, -1);
        setPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMax, -1);

        courtFilterView.m_stateList.ClearSelection();
        courtFilterView.m_transList.ClearSelection();
        courtFilterView.m_petBlood.ClearSelection();

        courtFilterView.m_priceMin.text = "-1";
        courtFilterView.m_priceMax.text = "-1";

        courtFilterView.m_minLevel.text = "-1";
        courtFilterView.m_maxLevel.text = "-1";
    }

    /// <summary>
    /// Loads the saved filters into the panel. TreasureView.screenButtonClick calls it just before
    /// it shows the panel.
    /// </summary>
    public void courtFilterUpdate()
    {
        setFilterPrefs(courtFilterView.m_stateList, TreasureCourtFilterType.TreasureCourtFilterType_State);
        setFilterPrefs(courtFilterView.m_transList, TreasureCourtFilterType.TreasureCourtFilterType_Trans);
        setFilterPrefs(courtFilterView.m_petBlood, TreasureCourtFilterType.TreasureCourtFilterType_Type);

        setTextPrefs(courtFilterView.m_priceMin, TreasureCourtFilterType.TreasureCourtFilterType_PriceMin);
        setTextPrefs(courtFilterView.m_priceMax, TreasureCourtFilterType.TreasureCourtFilterType_PriceMax);

        setTextPrefs(courtFilterView.m_minLevel, TreasureCourtFilterType.TreasureCourtFilterType_LevelMin);
        setTextPrefs(courtFilterView.m_maxLevel, TreasureCourtFilterType.TreasureCourtFilterType_LevelMax);
    }

    /// <summary>
    /// A missing key is created as -1 here, so a later returnPrefs finds it. A stored -1 clears the
    /// list selection; any other value is set as the selected index.
    /// </summary>
    private void setFilterPrefs(GList list , TreasureCourtFilterType treasure)
    {
        if (PlayerPrefs.HasKey(treasure.ToString()))
        {
            int index = PlayerPrefs.GetInt(treasure.ToString());
            if (index == -1)
            {
                list.ClearSelection();
            }
            else
            {
                list.selectedIndex = index;
            }
        }
        else
        {
            PlayerPrefs.SetInt(treasure.ToString(), -1);
            list.ClearSelection();
        }
    }

    /// <summary>
    /// Shows the stored integer as text, so -1 appears as "-1". A missing key is first created as
    /// -1.
    /// </summary>
    private void setTextPrefs(GTextInput text, TreasureCourtFilterType treasure)
    {
        if (PlayerPrefs.HasKey(treasure.ToString()))
        {
            text.text = PlayerPrefs.GetInt(treasure.ToString()).ToString();
        }
        else
        {
            PlayerPrefs.SetInt(treasure.ToString(), -1);
            text.text = "-1";
        }
    }


    /// <summary>
    /// Toggles the sort direction. A missing key becomes 1, a stored 1 becomes 2, and any other
    /// stored value becomes 1. For example, clicks go 1, 2, 1. A -1 left by returnPrefs also
    /// becomes 1.
    /// </summary>
    public void setPriceSortPrefs()
    {
        if (PlayerPrefs.HasKey(TreasureCourtFilterType.TreasureCourtFilterType_PriceSort.ToString()))
        {
            int index = PlayerPrefs.GetInt(TreasureCourtFilterType.TreasureCourtFilterType_PriceSort.ToString());
            PlayerPrefs.SetInt(TreasureCourtFilterType.TreasureCourtFilterType_PriceSort.ToString(), index == 1 ? 2 : 1);
        }
        else
        {
            PlayerPrefs.SetInt(TreasureCourtFilterType.TreasureCourtFilterType_PriceSort.ToString(), 1);
        }
    }

    /// <summary>
    /// Reads a filter for the request. State and Trans are sent as the stored list index minus one:
    /// stored 2 sends 1, and stored 0 sends -1, the same value as no choice. A stored -1 stays -1.
    /// Every other key is returned as stored. A missing key is written as -1 and -1 is returned.
    /// </summary>
    public int returnPrefs(TreasureCourtFilterType treasure)
    {
        if (PlayerPrefs.HasKey(treasure.ToString()))
        {
            if(treasure== TreasureCourtFilterType.TreasureCourtFilterType_State||treasure== TreasureCourtFilterType.TreasureCourtFilterType_Trans)
            {
                int index = PlayerPrefs.GetInt(treasure.ToString());
                if (index == -1)
                {
                    return index;
                }
                else
                {
                    return index -1;
                }
            }
            return PlayerPrefs.GetInt(treasure.ToString());
        }
        PlayerPrefs.SetInt(treasure.ToString(), -1);

        return -1;
    }

    /// <summary>
    /// Empty text or a lone "-" becomes "10", any negative value becomes "10", and values above
    /// 999999 become "999999". For example, "-5" turns into "10" and "1234567" turns into "999999".
    /// </summary>
    private void priceMinChanged()
    {
        if (courtFilterView.m_priceMin.text == ""||courtFilterView.m_priceMin.text == "-")
        {
            courtFilterView.m_priceMin.text = "10";
        }

        if (Int32.Parse(courtFilterView.m_priceMin.text) < 0)
        {
            courtFilterView.m_priceMin.text = "10";
        }
        if (Int32.Parse(courtFilterView.m_priceMin.text) > 999999)
        {
            courtFilterView.m_priceMin.text = "999999";
        }

    }


    /// <summary>
    /// Empty text or a lone "-" becomes the ceiling "999999", while a negative value becomes "10",
    /// the same fallback used for the minimum.
    /// </summary>
    private void priceMaxChanged()
    {
        if (courtFilterView.m_priceMax.text == "" || courtFilterView.m_priceMax.text == "-")
        {
            courtFilterView.m_priceMax.text = "999999";
        }

        if (Int32.Parse(courtFilterView.m_priceMax.text) < 0)
        {
            courtFilterView.m_priceMax.text = "10";
        }
        if (Int32.Parse(courtFilterView.m_priceMax.text) > 999999)
        {
            courtFilterView.m_priceMax.text = "999999";
        }

    }

    /// <summary>
    /// Keeps the minimum level within 1 to 140, with empty or "-" becoming 1. For example, "0"
    /// turns into "1" and "200" turns into "140".
    /// </summary>
    private void minLevelChanged()
    {
        if (courtFilterView.m_minLevel.text == "" || courtFilterView.m_minLevel.text == "-")
        {
            courtFilterView.m_minLevel.text = "1";
        }

        if (Int32.Parse(courtFilterView.m_minLevel.text) < 1)
        {
            courtFilterView.m_minLevel.text = "1";
        }
        if (Int32.Parse(courtFilterView.m_minLevel.text) > 140)
        {
            courtFilterView.m_minLevel.text = "140";
        }
    }

    /// <summary>
    /// Same 1 to 140 range as the minimum, but empty or "-" becomes 140.
    /// </summary>
    private void maxLevelChanged()
    {
        if (courtFilterView.m_maxLevel.text == "" || courtFilterView.m_maxLevel.text == "-")
        {
            courtFilterView.m_maxLevel.text = "140";
        }

        if (Int32.Parse(courtFilterView.m_maxLevel.text) < 1)
        {
            courtFilterView.m_maxLevel.text = "1";
        }
        if (Int32.Parse(courtFilterView.m_maxLevel.text) > 140)
        {
            courtFilterView.m_maxLevel.text = "140";
        }
    }


    public void UpdateView()
    {
    }


    public override void AddListener()
    {
        base.AddListener();
        treasureView.AddListener();
        treasureCourtSellView.AddListener();
        treasureCourtMineView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        treasureView.RemoveListener();
        treasureCourtSellView.RemoveListener();
        treasureCourtMineView.RemoveListener();
    }

    /// <summary>
    /// Filters are reset before treasureView.Show, because that Show clicks the first category, and
    /// the request it sends should read fresh -1 values rather than the last session's filters.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        courtFilterResetButtonClick();
        treasureView.Show(data);
        treasureCourtSellView.Show(data);
        treasureCourtMineView.Show(data);
        treasureCourtRuleView.Show(data);

        // Clicks the fifth tag button in code once all sub-views are shown.
        window.m_tagButton.GetChildAt(4).onClick.Call();

        UpdateView();
    }

    private void closeButtonClick()
    {
        WindowManager.Instance.Close<TreasureCourtWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

    }

    public override void Close()
    {
        base.Close();
        treasureView.Close();
        treasureCourtSellView.Close();
        treasureCourtMineView.Close();
    }
}



/// <summary>
/// Withdraw tab: Init sets the slide text from a language ID and wires the study button. Its
/// remaining overrides only call the base.
/// </summary>
public class TreasureCourtWithDrawView : UIViewBase
{
    private UI_TreasureCourtWindow treasureWindow;
    private UI_TreasureCourtWithDrawView withDrawView;

    private TreasureCourtWindow m_mainWindow;  

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        treasureWindow = getUiWindow<UI_TreasureCourtWindow>();
        m_mainWindow = getWindow<TreasureCourtWindow>();

        withDrawView = treasureWindow.m_TreasureCourtWithDrawView;

        withDrawView.m_slideText.title = FGUIUtils.FormatStringByLangID(710082);  

        withDrawView.m_studyButton.onClick.Add(studyButtonClick);     
    }

    private void studyButtonClick()
    {
        SDKManager.Ins.OpenBox();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    private void closeButtonClick()
    {

    }

    public override void Close()
    {
        base.Close();
    }
}



/// <summary>
/// Goods browser. It holds a category tree built from ConfigTreasureHouseMgr, paging, a name search
/// and a price sort button. It also holds a virtual list that renders the goods of the last
/// AckRmbShopInfo received.
/// </summary>
public class TreasureView : UIViewBase 
{
    private UI_TreasureCourtWindow treasureWindow;
    private UI_TreasureView treasureView;

    /// <summary>
    /// Copy of the last response's goods. petListRenderer indexes into it, and numItems is set to
    /// its count.
    /// </summary>
    List<ProtoVO.PBRmbGood> remGoodList = new List<ProtoVO.PBRmbGood>();

    private TreasureCourtWindow m_mainWindow;  
    ProtoVO.AckRmbShopInfo shopInfo;

    /// <summary>
    /// Both are set to 1 by UpdateView before any response. totalPageIndex then follows the
    /// server's TotalPage, and the arrow buttons and the typed page number are clamped against it.
    /// </summary>
    int nowPageIndex =0;
    int totalPageIndex = 0;

    /// <summary>
    /// Stays null until a leaf category is clicked. While it is null, reqLookShopList sends zero
    /// types and an empty filter.
    /// </summary>
    ConfigTreasureHouseVO nowSelectHouseData;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        treasureWindow = getUiWindow<UI_TreasureCourtWindow>();
        m_mainWindow = getWindow<TreasureCourtWindow>();

        treasureView = treasureWindow.m_TreasureView;

        treasureView.m_findButton.m_findButton.onClick.Add(findButtonClick);
        treasureView.m_leftButton.onClick.Add(leftButtonClick);
        treasureView.m_rightButton.onClick.Add(rightButtonClick);

        treasureView.m_screenButton.onClick.Add(screenButtonClick);
        treasureView.m_priceButton.onClick.Add(priceButtonClick);

        treasureView.m_VerticalButton.treeNodeRender = TreeNodeRender;
        treasureView.m_VerticalButton.onClickItem.Add(treeNodeRendeClick);
        // The tree is built once, during Init, so later Show calls do not add nodes twice.
        treeNodeUpdateData();

        // The typed page is applied when the field loses focus, not on each keystroke.
        treasureView.m_pageNum.onFocusOut.Add(pageNumChanged);
        treasureView.m_petList.itemRenderer = petListRenderer;
    }

    private void findButtonClick(EventContext obj)
    {
        reqLookShopList();
    }

    /// <summary>
    /// Renders one goods cell. GoodsType 1 uses the equipment layout (controller page 1); any other
    /// type uses the pet layout (page 0). A SaleStatus of 2 sets the buy controller to page 2, and
    /// every other status to page 4. The good itself is stored in item.data so the click handler
    /// can read it back.
    /// </summary>
    private void petListRenderer(int index, GObject obj)
    {
        
        UI_Ranking_TreasureItem item = obj as UI_Ranking_TreasureItem;

        // An index at or beyond the list count leaves the cell as it was.
        if (index < remGoodList.Count)
        {

            ProtoVO.PBRmbGood treasureData = remGoodList[index];


            CommonConfigItemData itemdata = new CommonConfigItemData();
            if (treasureData.GoodsType == 1)
            {
                item.m_isPetOrItem.selectedIndex = 1;

                if (treasureData.EqupInfo != null)
                {
                    itemdata.Creation(treasureData.EqupInfo.ConfigId, 0, 0, 0, treasureData.EqupInfo.Bind, false, false);
                }
                // This runs even when EqupInfo is null, and then it passes an itemdata that
                // Creation never filled.
                m_mainWindow.setItemData(item.m_PetAvatar, itemdata);

                if (treasureData.EqupInfo != null)
                {
                    item.title = FGUIUtils.GetItemName(treasureData.EqupInfo.ConfigId);
                    // Shows the first magic's AttrKey translation, or the translation of 0 when
                    // the equipment has no magics.
                    item.m_spriteName.text = ConfingAttrTranslationMgr.Ins.returnEquipMagic(treasureData.EqupInfo.Magics.Count > 0 ? treasureData.EqupInfo.Magics[0].AttrKey : 0);
                }

            }
            else
            {
                item.m_isPetOrItem.selectedIndex = 0;
                if (treasureData.PetInfo != null)
                {
                    itemdata.Creation(0, treasureData.PetInfo.ConfigId, treasureData.PetInfo.Level, 0, treasureData.PetInfo.Binding, false, false);
                    m_mainWindow.setItemData(item.m_PetAvatar, itemdata);

                    item.title = treasureData.PetInfo.Name;
                    
                    // The rebirth marker is visible only when Transmigration is exactly 1.
                    item.m_trans.visible = (treasureData.PetInfo.Transmigration==1)?true:false;
                    item.m_CombatEffectiveness.text = PetModel.Ins.returnPBPetFighting(treasureData.PetInfo);
                }           
            }

            item.m_isCanBuy.selectedIndex = treasureData.SaleStatus == 2 ? 2 : 4;
            item.m_price.text = string.Format("￥{0}", treasureData.Price);
            item.data = treasureData;
            item.onClick.Add(petListRenderClick);
        }
    }

    private void petListRenderClick(EventContext obj)
    {
        // Reads the good stored by petListRenderer. A cell without one opens nothing.
        var treasureData = (obj.sender as GObject).data as ProtoVO.PBRmbGood;
        if (treasureData != null)
        {
            WindowManager.Instance.Open<TreasureBuyWindow>(treasureData);
        }
    }


    /// <summary>
    /// Moves back one page, never below 1: from page 1 it drops to 0 and is set back to 1, and the
    /// same page is requested again.
    /// </summary>
    private void leftButtonClick(EventContext obj)
    {
        nowPageIndex--;
        if (nowPageIndex <= 0)
        {
            nowPageIndex = 1;
        }

        treasureView.m_pageNum.text = nowPageIndex.ToString();
        reqLookShopList();
    }

    /// <summary>
    /// On the last page it shows a tip and sends no request. For example, with page 3 of 3 the
    /// right button stays on 3. Otherwise the page text is updated before reqLookShopList reads it.
    /// </summary>
    private void rightButtonClick(EventContext obj)
    {
        if(nowPageIndex>= totalPageIndex)
        {
            TipsMgr.Ins.ShowLanguageTips(710011);
            nowPageIndex = totalPageIndex;

            return;
        }
        nowPageIndex++;

        treasureView.m_pageNum.text = nowPageIndex.ToString();
        reqLookShopList();
    }
    /// <summary>
    /// Loads the saved filters into the panel first, so it shows the stored choices, and then
    /// switches the controller to show the panel.
    /// </summary>
    private void screenButtonClick()
    {
        m_mainWindow.courtFilterUpdate();
        treasureWindow.m_isShowFilterView.selectedIndex = 1;

        
    }

    /// <summary>
    /// Flips the stored sort direction, then requests with it.
    /// </summary>
    private void priceButtonClick()
    {
        m_mainWindow.setPriceSortPrefs();
        reqLookShopList();
    }

    
    /// <summary>
    /// Top-level folders carry their main menu id as an int. Leaves carry a List&lt;int&gt; of main
    /// id and sub id. TreeNodeRender and treeNodeRendeClick both rely on these two data shapes.
    /// </summary>
    private void treeNodeUpdateData()
    {
        List<int> menuList = ConfigTreasureHouseMgr.Ins.getMainMenuList();

        for (int i = 0; i < menuList.Count; i++)
        {
            GTreeNode node = new GTreeNode(true, "ui://h3h6a5f0m4bt136");
            node.data = menuList[i];
            treasureView.m_VerticalButton.rootNode.AddChild(node);


            List<int> subTreMenu = ConfigTreasureHouseMgr.Ins.getSubMenuList(menuList[i]);
            for (int s = 0; s < subTreMenu.Count; s++)
            {
                GTreeNode node1 = new GTreeNode(false, "ui://3ufhdtfilewc1x");
                node1.data = new List<int>() { menuList[i], subTreMenu[s] };
                node.AddChild(node1);
            }
        }
    }

    /// <summary>
    /// Calls the click on the first top-level cell, then on that node's first child cell if it has
    /// one. It does nothing when the tree has no items.
    /// </summary>
    public void updateButtonClick()
    {
        if (treasureView.m_VerticalButton.numItems > 0)
        {
            UI_Public.UI_TreeItem tempData = treasureView.m_VerticalButton.GetChildAt(0) as UI_Public.UI_TreeItem;
            tempData.onClick.Call();

            if (tempData.treeNode.numChildren > 0)
            {
                tempData.treeNode.GetChildAt(0).cell.onClick.Call();
            }
        }
    }

    /// <summary>
    /// Folder titles come from the type1 text of the (main id, 1) entry. Leaves with goodsType 2
    /// use the pet layout and an icon; other leaves show only the type2 title.
    /// </summary>
    private void TreeNodeRender(GTreeNode node, GComponent obj)
    {
        if (node.isFolder)
        {
            (obj as UI_Public.UI_TreeItem).title = FGUIUtils.GetStringByLangID(ConfigTreasureHouseMgr.Ins.getComposeList((int)node.data, 1).type1);
            return;
        }
        else
        {
            UI_TreasureTreeSubItem item = obj as UI_TreasureTreeSubItem;
            List<int> mess = node.data as List<int>;
            ConfigTreasureHouseVO levelData = ConfigTreasureHouseMgr.Ins.getComposeList(mess[0], mess[1]);
            if (levelData.goodsType == 2)
            {
                item.m_isPetOrItem.selectedIndex = 0;
                item.m_petText.text = FGUIUtils.GetStringByLangID(ConfigTreasureHouseMgr.Ins.getComposeList(mess[0], mess[1]).type2);
                FGUIUtils.ShowItemIcon((obj.GetChild("icon") as GLoader), levelData.classIcon, IconType.PetItem);
            }
            else
            {
                item.m_isPetOrItem.selectedIndex = 1;
                item.m_titleText.text = FGUIUtils.GetStringByLangID(ConfigTreasureHouseMgr.Ins.getComposeList(mess[0], mess[1]).type2);                
            }
        }
    }

    /// <summary>
    /// Only leaves with List&lt;int&gt; data act. Selecting one resets paging to page 1 of 1 and
    /// then requests that category.
    /// </summary>
    private void treeNodeRendeClick(EventContext context)
    {
        GTreeNode treeNode = (context.data as GObject).treeNode;
        if (!treeNode.isFolder)
        {
            if (treeNode.data is List<int>)
            {
                nowSelectHouseData = ConfigTreasureHouseMgr.Ins.getComposeList((treeNode.data as List<int>)[0], (treeNode.data as List<int>)[1]);
                UpdateView();
                reqLookShopList();
            }
        }
    }

    /// <summary>
    /// Builds and sends the shop request. With no category selected it sends zero types, an empty
    /// filter, an empty name and page 0. Otherwise every filter and the sort direction come from
    /// returnPrefs, and the page comes from the page text, which is why callers write nowPageIndex
    /// into that text first.
    /// </summary>
    public void reqLookShopList()
    {
        int bigType = 0;
        int smallType = 0;

        ProtoVO.PBGoodsFilter filterData =  new ProtoVO.PBGoodsFilter();
        int priceSortType = 0;
        string goodsName = "";  
        int pageIndex = 0;


        if (nowSelectHouseData != null)
        {
            bigType = nowSelectHouseData.goodsType2;
            smallType = nowSelectHouseData.secondID;

            filterData.Blood = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Type);
            filterData.IsRebirth = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_Trans);
            filterData.SaleStatus = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_State);
            filterData.MinPrice = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMin);
            filterData.MaxPrice = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceMax);
            filterData.MinLevel = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMin);
            filterData.MaxLevel = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_LevelMax);

            priceSortType = m_mainWindow.returnPrefs(TreasureCourtFilterType.TreasureCourtFilterType_PriceSort);

            goodsName = treasureView.m_findButton.m_name.text;
            pageIndex = Int32.Parse (treasureView.m_pageNum.text);
        }
        
        ProxyMgr.Ins.treasureCourtProxy.ReqRmbShopInfo(bigType, smallType, filterData, priceSortType, goodsName, pageIndex);
    }

    /// <summary>
    /// Clamps the typed page: empty or below 1 becomes 1, and above the total becomes the total.
    /// For example, with 5 pages a typed 9 becomes 5. If the server reported 0 pages, any typed
    /// value above 0 becomes 0.
    /// </summary>
    private void pageNumChanged()
    {
        if (treasureView.m_pageNum.text == "")
        {
            nowPageIndex = 1;
        }
        else if(Int32.Parse(treasureView.m_pageNum.text)<1)
        {
            nowPageIndex = 1;
        }
        else if(Int32.Parse(treasureView.m_pageNum.text) > totalPageIndex)
        {
            nowPageIndex = totalPageIndex;
        }
        else
        {
            nowPageIndex = Int32.Parse(treasureView.m_pageNum.text);
        }

        treasureView.m_pageNum.text = nowPageIndex.ToString();
        reqLookShopList();
    }


    /// <summary>
    /// Resets the page display to page 1 of 1 until a response gives the real total.
    /// </summary>
    public void UpdateView()
    {
        nowPageIndex = 1;
        totalPageIndex = 1;
        treasureView.m_pageNum.text = nowPageIndex.ToString();

    }


    public override void AddListener()
    {
        base.AddListener();
        // Registered here and removed in RemoveListener with the same handler, so the pair has to
        // stay matched.
        EventDispatcher.AddEventListener<ProtoVO.AckRmbShopInfo>(EventID.TREASUREVIEW_UPDATE, updateShopList);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<ProtoVO.AckRmbShopInfo>(EventID.TREASUREVIEW_UPDATE,updateShopList);
    }

    /// <summary>
    /// Ignores data that is null or not an AckRmbShopInfo. Otherwise it replaces the cached goods,
    /// and setting numItems re-renders the list through petListRenderer. It also fills the
    /// total-page text through the "num" variable and stores the total that paging clamps against.
    /// </summary>
    private void updateShopList(object data)
    {
        if (data != null && data is ProtoVO.AckRmbShopInfo)
        {
            shopInfo = data as ProtoVO.AckRmbShopInfo;
            remGoodList.Clear();
            for (int i = 0; i < shopInfo.Goods.Count; i++)
            {
                remGoodList.Add(shopInfo.Goods[i]);
            }

            treasureView.m_petList.numItems = remGoodList.Count;

            treasureView.m_allPage.SetVar("num", shopInfo.TotalPage.ToString()).FlushVars();
            totalPageIndex = shopInfo.TotalPage;
        }


    }

    /// <summary>
    /// Paging is reset before the first category is clicked, so the request sent by that click uses
    /// page 1.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
        updateButtonClick();
    }

    private void closeButtonClick()
    {

    }

    public override void Close()
    {
        base.Close();
    }
}
