/*
 * Lets the player compound a gem that another window hands over as the first argument of Show;
 * without that argument the window closes at once. updateViewData reads the item's jewel config,
 * gets the target jewel through getLevelJewel, and builds one material slot in demandMater that
 * holds the handed-over item. It then fills the target preview and the cost list. Clicking a slot
 * records nowIndex and opens BagComposeSelectWindow, and UpdateView, registered for
 * BagComposeSelect_Update, writes the chosen items back into that slot. The compound button
 * flattens every slot into mainMater and sends ReqJewelCompound, asking for confirmation first in
 * one bind case.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using FairyGUI;
using ILGame;
using UI_Equip;
using UI_Public;

public class EquipGemCompoundWindow : UIBaseViewMode
{
    /// <summary>
    /// Resolved in Init; every handler below reads it, so Init must run before Show or any event.
    /// </summary>
    UI_EquipGemCompoundWindow window;

    //从其他界面打开携带的物品
    Item openViewTransferItem = null;
    //合成所需材料部分
    List<BagMaterData> demandMater;

    public override string name
    {
        get
        {
            return "EquipGemCompoundWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_Equip";
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            // A fresh list is built on every read.
            List<string> DependPackageList = new List<string>();
            DependPackageList.Add("UI_Public");
            return DependPackageList;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override void Init()
    {
        window = getUiWindow<UI_EquipGemCompoundWindow>();

        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        demandMater = new List<BagMaterData>();

        // The renderer must be in place before numItems is set, because FairyGUI renders the cells
        // when numItems is assigned.
        window.m_materialsList.itemRenderer = materListRenderer;
        window.m_compoundButton.onClick.Add(compoundButtonClick);
        window.m_tipsButton.onClick.Add(tipsButtonClick);
    }
    public override void AddListener()
    {
        base.AddListener();
        // BagList_Update re-renders the slots so owned counts follow the bag, and
        // ROLE_UPDATE_RESOURCE re-renders the cost list.
        EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
        EventDispatcher.AddEventListener(EventID.BagList_Update, AckStrengthenUpdate);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, AckStrengthenUpdate);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Resetting first keeps a slot or label from an earlier opening from showing alongside the
        // new item.
        initData();
        if (data != null && data.Length>0)
        {
            openViewTransferItem = data[0] as Item;

            updateViewData();
        }
        else
        {
            closeButtonClick();
        }
    }

    void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(78, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// Runs on every bag list change and only re-renders; the slots keep their chosen items.
    /// </summary>
    void AckStrengthenUpdate()
    {
        clearEquipSelectData();
    }

    void initData()
    {
        demandMater.Clear();
        window.m_materialsList.numItems = 0;
        // "?" is the label whenever no single attribute can be named.
        window.m_attri.SetVar("name", "?").FlushVars();
    }

    /// <summary>
    /// Cells past demandMater.Count are left untouched. An empty slot is drawn grayed with the
    /// required count. A filled slot also passes OwnItemNum as the third argument, the only data
    /// difference between the two branches.
    /// </summary>
    void materListRenderer(int index, GObject obj)
    {
        UI_gemMaterItem publicItem = (UI_gemMaterItem)obj;
        UI_ItemPublicFrame item = publicItem.m_item;
        if (index < demandMater.Count)
        {
            BagMaterData sdata = demandMater[index];
            item.m_isShowAddCon.selectedIndex = 1;
            if (sdata.itemData == null)
            {
                CommonConfigItemData cData = new CommonConfigItemData().Creation(sdata.id,
                    0, 0, sdata.itemNum, 0, false, false);
                setItemData(item, cData);
                item.m_isGrayed.selectedIndex = 1;
            }
            else
            {
                CommonConfigItemData cData = new CommonConfigItemData().Creation(sdata.id,
                    0, sdata.OwnItemNum, sdata.itemNum, 0, false, false);
                setItemData(item, cData);
                item.m_isGrayed.selectedIndex = 0;
            }
            publicItem.title = FGUIUtils.GetItemName(sdata.id, false);
            // The slot index is stored on the cell so materListRenderClick can find its slot.
            item.data = index;
            item.onClick.Add(materListRenderClick);
        }
    }

    //选中需要消耗的装备
    int nowIndex = 0;
    void materListRenderClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        if (index < demandMater.Count)
        {
            nowIndex = index;
            BagMaterData data = demandMater[index];
            // equipConfigId holds the target jewel id set in updateViewData, so the selection
            // window receives the target config plus the slot's source id, index and current
            // items.
            ConfigJewelVO jewel = ConfigJewelMgr.Ins.getVO(data.equipConfigId);
            ComposeSelectParam info =
                ComposeSelectParam.Create(ComposeSelectType.EquipGemCompound, jewel, data.id, index, data.itemData);
            Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(info);
        }
    }

    /// <summary>
    /// Rebuilds the single slot from the handed-over item. For example, if the item's jewel has
    /// place P and level L, getLevelJewel(P, L) gives the target. The slot then asks for
    /// target.jewel copies of the source id, with owned count 0, equipConfigId set to the target
    /// id, and the handed-over item already selected.
    /// </summary>
    void updateViewData()
    {
        demandMater.Clear();
        selectEquipBuildVO = null;
        // Cleared up front so that, when the item has no jewel config, no old costs stay visible;
        // bagUpdateMaterials then does nothing because selectEquipBuildVO stays null.
        window.m_consumeList.numItems = 0;
        ConfigJewelVO sData = openViewTransferItem.JewelConfig;
        if (sData != null)
        {
            selectEquipBuildVO = ConfigJewelMgr.Ins.getLevelJewel(sData.place, sData.level);
            int id = sData.id;
            int num = selectEquipBuildVO.jewel;
            int equipmentID = selectEquipBuildVO.id;
            int ownItemNum = 0;
            List<BagItem> itemData = new List<BagItem>();
            itemData.Add(openViewTransferItem as BagItem);
            bool isLock = true;
            BagMaterData data = new BagMaterData(id, num, equipmentID, ownItemNum, itemData, null, isLock);
            demandMater.Add(data);
            updateAttriShow(data.itemData);
        }
        window.m_materialsList.numItems = demandMater.Count;

        //显示中间装备
        window.m_showItemButton.visible = selectEquipBuildVO != null;
        if (selectEquipBuildVO != null)
        {
            CommonConfigItemData itemShowVO = new CommonConfigItemData().Creation(selectEquipBuildVO.id,
                0, 0, 0, 0, true, false);
            setItemData(window.m_showItemButton.GetChild("item"), itemShowVO);
            window.m_showItemButton.title = FGUIUtils.GetItemName(selectEquipBuildVO.id, false);
        }
        //显示消耗
        bagUpdateMaterials();
    }

    //合成
    void compoundButtonClick()
    {
        if (demandMater.Count > 0)
        {
            if (mainMater == null)
            {
                // mainMater is reused across clicks and cleared so pairs from an earlier click are
                // not sent again.
                mainMater = new List<List<int>>();
            }
            mainMater.Clear();

            bool hasBind = false;
            bool hasLimitBindTrade = false;
            for (int i = 0; i < demandMater.Count; i++)
            {
                if(demandMater[i].itemData == null)
                {
                    TipsMgr.Ins.ShowLanguageTips(70499);
                    return;
                }
                int bindTradeNum = 0;
                int bindTradeMode = -1;
                for (int j = 0; j < demandMater[i].itemData.Count; j++)
                {
                    List<int> allItem = new List<int>();
                    allItem.Add(demandMater[i].itemData[j].Id);
                    allItem.Add(demandMater[i].itemData[j].Count);
                    if (demandMater[i].itemData[j].Bind != BinTradeModel.NotBindNotTrade && demandMater[i].itemData[j].Bind != BinTradeModel.TradeLeftCountIsZero)
                    {
                        hasBind = true;
                        if (bindTradeMode == -1)
                        {
                            bindTradeMode = demandMater[i].itemData[j].Bind;
                        }
                        if (bindTradeMode == demandMater[i].itemData[j].Bind)
                        {
                            bindTradeNum++;
                        }
                    }
                    mainMater.Add(allItem);
                }
                // A slot whose items all share one bound mode sets hasLimitBindTrade. Example: two
                // items both in mode A give 2 >= 2, so the request is sent directly. One item in
                // mode A and one unbound give 1 < 2, so the confirmation is shown. An empty list
                // also passes, since 0 >= 0.
                if (bindTradeNum >= demandMater[i].itemData.Count)
                {
                    hasLimitBindTrade = true;
                }
            }
            if (hasBind && !hasLimitBindTrade)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(170020, () =>
                {
                    // The request uses the first slot's equipConfigId together with all pairs
                    // collected from every slot.
                    ProxyMgr.Ins.smithingProxy.ReqJewelCompound(demandMater[0].equipConfigId, mainMater);
                });
            }
            else
            {
                ProxyMgr.Ins.smithingProxy.ReqJewelCompound(demandMater[0].equipConfigId, mainMater);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }
    }

    //清空选中装备数据
    void clearEquipSelectData()
    {
        for (int i = 0; i < demandMater.Count; i++)
        {
            if (demandMater[i].itemData != null)
            {
                updateAttriShow(demandMater[i].itemData);
            }
            else
            {
                window.m_attri.SetVar("name", "?").FlushVars();
            }
        }
        window.m_materialsList.numItems = demandMater.Count;
    }
    //选择装备后的Render
    public void UpdateView(List<BagItem> bagItem)
    {
        if(bagItem.Count > 0)
        {
            BagItem sData = bagItem[0];
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = bagItem;
                demandMater[nowIndex].id = sData.ConfigId;
                window.m_materialsList.numItems = demandMater.Count;
            }
            updateAttriShow(bagItem);
        }
        else
        {
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = null;
                window.m_materialsList.numItems = demandMater.Count;
                window.m_attri.SetVar("name", "?").FlushVars();
            }
        }
    }

    //显示学会的装备属性
    void updateAttriShow(List<BagItem> bagItem)
    {
        if (bagItem == null)
        {
            return;
        }
        int jewelType = 0;
        bool isSame = true;
        for (int k = 0; k < bagItem.Count; k++)
        {
            BagItem sData = bagItem[k];
            if (sData.ItemAttrs != null && sData.ItemAttrs.Count > 0)
            {
                foreach (KeyValuePair<int, int> attri in sData.ItemAttrs)
                {
                    if(jewelType != 0 && jewelType != attri.Key)
                    {
                        isSame = false;
                        // Leaves only the inner foreach, but isSame is already false, so the label
                        // ends as "?".
                        break;
                    }
                    jewelType = attri.Key;
                }
            }
        }
        if(isSame && jewelType != 0)
        {
            window.m_attri.SetVar("name", FGUIUtils.FormatStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(jewelType).chinese)).FlushVars();
        }
        else
        {
            window.m_attri.SetVar("name", "?").FlushVars();
        }
    }

    //显示装备合成显示消耗
    void bagUpdateMaterials()
    {
        if (selectEquipBuildVO != null)
        {
            updateMaterialsShow(window.m_consumeList, selectEquipBuildVO.material);
        }
    }

    /// <summary>
    /// 描述：显示需消耗的材料数量
    /// 逻辑：拿到需求材料和我的材料
    /// </summary>
    /// <param name="gobject">显示对象</param>
    /// <param name="list">需要的材料</param>
    void updateMaterialsShow(GList gobject, List<List<int>> list)
    {
        // Each entry is [resource id, required amount]. The title is the colored owned count from
        // GetNumColor followed by "/required". A null entry leaves its cell unchanged. The
        // resource id is kept in data for resourceIconClick.
        gobject.itemRenderer = (index, obj) =>
        {
            UI_ResourceButton materialObj = (UI_ResourceButton)obj;
            List<int> dataVO = list[index];
            if (dataVO != null)
            {
                materialObj.icon = FGUIUtils.GetCoinUrl(dataVO[0]);
                materialObj.title = FGUIUtils.GetNumColor(dataVO[1], dataVO[0], false, true, "#075B01", true) + "/" + dataVO[1];
                materialObj.data = dataVO[0];
                materialObj.onClick.Add(resourceIconClick);
            }
        };
        gobject.numItems = list.Count;
    }

    /// <summary>
    /// [Id, Count] pairs for every item in every slot, rebuilt on each compound click and sent with
    /// the request.
    /// </summary>
    private List<List<int>> mainMater = null;                          //主材料数
    /// <summary>
    /// Target jewel from getLevelJewel; null hides the preview and skips the cost list.
    /// </summary>
    private ConfigJewelVO selectEquipBuildVO;                          //选择需要打造的装备

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<EquipGemCompoundWindow>();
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
