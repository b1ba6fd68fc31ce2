/*
 * Shows the pet bag and pet warehouse as two FairyGUI lists filled from PetModel, and lets the
 * player open a pet's details, move pets between the two and act on the selected pet. Show, and
 * the PetDataUpdate and PetWarehouseDataUpdate events, call UpdatePetDataView and
 * UpdatePetWarehouseView. These reload the pet lists and size replies, clear the selection and set
 * each list's item count. The renderers then read those fields, so the update methods must run
 * before any cell is drawn. Clicking a cell records the chosen pet and opens the details window,
 * the two bottom buttons act on that recorded pet through the pet proxy, and the warehouse list
 * can carry one extra cell that opens a capacity expansion prompt.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_Public;
using BrinoVex;
using ILGame;
using ProtoVO;
using UI_StoreHouse;

public class PetStoreHouseView : UIViewBase
{
    private UI_StoreHouse.UI_StoreHouseWindow petWindow;
    private StoreHouseWindow m_mainWindow;
    /// <summary>
    /// Pet page of the storehouse window, holding both lists, their buttons and the cell controls.
    /// </summary>
    private UI_PetPageView petWarehouseView;
    /// <summary>
    /// Pets in the bag, reloaded by UpdatePetDataView; a bag cell shows a pet only when its index
    /// is below this count.
    /// </summary>
    private List<PetData> petData;
    /// <summary>
    /// Pets in the warehouse, reloaded by UpdatePetWarehouseView and indexed the same way by the
    /// warehouse renderer and its click handler.
    /// </summary>
    private List<PetData> petWarehouseData;
    /// <summary>
    /// Latest bag size reply; its BagSize sets how many bag cells exist, filled or not.
    /// </summary>
    private AckUpdatePet ackUpdatePet;
    /// <summary>
    /// Latest warehouse reply; its StoreSize splits warehouse cells into pets, empty slots and the
    /// expansion cell, and drives openPetItem. It is only set once UpdatePetWarehouseView has run.
    /// </summary>
    private AckUpdatePetHouse ackUpdatePetHouse;

    /// <summary>
    /// Pet last clicked in each list: set by the cell click handlers, cleared on each data update,
    /// and read by BagDisClick and wareHouseDisClick.
    /// </summary>
    private PetData nowPetBagSelectData;
    private PetData nowPetWarehouseSelectData;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        // Only renderers and button handlers are wired here; no cells are drawn until Show sets
        // the item counts.
        base.Init(ui, window);
        m_mainWindow = getWindow<StoreHouseWindow>();
        petWindow = getUiWindow<UI_StoreHouse.UI_StoreHouseWindow>();
        petWarehouseView = petWindow.m_petPage;
        petWarehouseView.m_WareHouseList.itemRenderer = WareHouseListRenderer; //宠物仓库
        petWarehouseView.m_BagList.itemRenderer = PetBagListRenderer; //宠物背包
        petWarehouseView.m_WareHouseDis.onClick.Add(wareHouseDisClick);
        petWarehouseView.m_BagDis.onClick.Add(BagDisClick);

    }


    private void WareHouseListRenderer(int index, GObject item)
    {
        var cell = item as UI_StoreHouse.UI_PetPartMessageShow;
        // Three cases. For example, StoreSize 5 with 3 pets and room to grow gives 6 cells:
        // indices 0 to 2 show pets, 3 and 4 are empty untouchable slots, and 5, being past
        // StoreSize - 1, is the expansion cell.
        if (index < petWarehouseData.Count)
        {
            var itemData = petWarehouseData[index];
            // Every warehouse pet gets stoStateCon page 1; the bag renderer picks 0 or 2 from the
            // pet's Status.
            cell.GetController("showTypeCon").selectedIndex = 1;
            cell.GetController("stoStateCon").selectedIndex = 1;
            cell.m_petName.text = itemData.Name;
            // The attribute map must hold the hp and maxHp keys, since the dictionary indexer
            // throws otherwise; FlushVars applies both placeholder values to the text.
            cell.m_petHp.SetVar("hp", itemData.AttriButes[ConfigDefinitionVO.hp].ToString())
                .SetVar("maxhp", itemData.AttriButes[ConfigDefinitionVO.maxHp].ToString()).FlushVars();
            cell.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            cell.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // The quality frame and the head icon both come from the pet's enemy base config
            // entry.
            cell.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(itemData.EnemyBaseId).petQuality;
            cell.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigEnemyBaseMgr.Ins.getVO(itemData.EnemyBaseId).icon_pethead);

            // Pairs of element attribute id and value; only the first two are shown.
            var attriData = judgePetAttri(itemData.AttriButes);
            if (attriData.Count >= 2)
            {
                cell.m_enement1.visible = true;
                cell.m_enement2.visible = true;
                // The controller page is the attribute id minus 5, so the element ids in
                // ConfigDefinitionVO must line up with the controller's page order.
                cell.m_enement1.GetController("enementCon").selectedIndex = attriData[0][0] - 5;
                cell.m_enement2.GetController("enementCon").selectedIndex = attriData[1][0] - 5;
                cell.m_enement1.title = attriData[0][1].ToString();
                cell.m_enement2.title = attriData[1][1].ToString();
            }
            else if (attriData.Count <= 0)
            {
                cell.m_enement1.visible = false;
                cell.m_enement2.visible = false;
            }
            else
            {
                cell.m_enement1.visible = true;
                cell.m_enement1.GetController("enementCon").selectedIndex = attriData[0][0] - 5;
                cell.m_enement1.title = attriData[0][1].ToString();
                cell.m_enement2.visible = false;
            }

            // The button carries the PetData so its handler knows which pet to send.
            cell.m_depositButton.data = itemData;
            cell.m_depositButton.onClick.Add(petWareHouseDepositButtonClick);
            cell.touchable = true;
        }
        else if (index > ackUpdatePetHouse.StoreSize - 1)
        {
            // Expansion cell; its click reaches openPetItem through wareHouseListRendererClick.
            cell.m_showTypeCon.selectedIndex = 2;
            cell.touchable = true;
        }
        else
        {
            // Unlocked but empty slot, made untouchable so it takes no clicks.
            cell.m_showTypeCon.selectedIndex = 0;
            cell.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
            cell.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
            cell.touchable = false;
        }

        // The touch area stores the index, not the PetData; the click handler maps it back to a
        // pet or to the expansion cell.
        cell.m_touch.data = index;
        cell.m_touch.onClick.Add(wareHouseListRendererClick);
    }

    private void wareHouseListRendererClick(EventContext obj)
    {
        var itemType = (int)((GObject)obj.sender).data;
        // Same index split as the renderer; an empty slot does nothing here.
        if (itemType < petWarehouseData.Count)
        {
            var itemData = petWarehouseData[itemType];
            nowPetWarehouseSelectData = itemData;
            // The details window receives the whole warehouse list and the index, not only the
            // pet.
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow> (petWarehouseData, itemType);
        }
        else if (itemType > ackUpdatePetHouse.StoreSize - 1)
        {
            openPetItem();
        }
    }

    private void petWareHouseDepositButtonClick(EventContext obj)
    {
        var data = ((GObject)obj.sender).data as PetData;
        // The warehouse deposit sends operation 6 for the pet's Id; the bag side sends 2 or 5.
        GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, 6);
    }
    private void PetBagListRenderer(int index, GObject item)
    {
        var cell = item as UI_StoreHouse.UI_PetPartMessageShow;
        if (index < petData.Count)
        {
            var itemData = petData[index];
            cell.GetController("showTypeCon").selectedIndex = 1;
            // A nonzero Status selects state 2 and also changes what the deposit button sends; see
            // petBagDepositButtonClick.
            if (itemData.Status != 0)
            {
                cell.GetController("stoStateCon").selectedIndex = 2;
            }
            else
            {
                cell.GetController("stoStateCon").selectedIndex = 0;
            }

            cell.m_petName.text = itemData.Name;
            cell.m_petHp.SetVar("hp", itemData.AttriButes[ConfigDefinitionVO.hp].ToString())
                .SetVar("maxhp", itemData.AttriButes[ConfigDefinitionVO.maxHp].ToString()).FlushVars();
            cell.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            cell.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            cell.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(itemData.EnemyBaseId).petQuality;
            cell.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigEnemyBaseMgr.Ins.getVO(itemData.EnemyBaseId).icon_pethead);
            // Status is used directly as the isState page, so it must be a valid page index.
            cell.GetController("isState").selectedIndex = itemData.Status;
            var attriData = judgePetAttri(itemData.AttriButes);
            if (attriData.Count >= 2)
            {
                cell.m_enement1.visible = true;
                cell.m_enement2.visible = true;
                cell.m_enement1.GetController("enementCon").selectedIndex = attriData[0][0] - 5;
                cell.m_enement2.GetController("enementCon").selectedIndex = attriData[1][0] - 5;
                cell.m_enement1.title = attriData[0][1].ToString();
                cell.m_enement2.title = attriData[1][1].ToString();
            }
            else if (attriData.Count <= 0)
            {
                cell.m_enement1.visible = false;
                cell.m_enement2.visible = false;
            }
            else
            {
                cell.m_enement1.visible = true;
                cell.m_enement1.GetController("enementCon").selectedIndex = attriData[0][0] - 5;
                cell.m_enement1.title = attriData[0][1].ToString();
                cell.m_enement2.visible = false;
            }

            cell.m_depositButton.data = itemData;
            cell.m_depositButton.onClick.Add(petBagDepositButtonClick);
            // Bag cells wire their touch area only when a pet is present; empty cells are
            // untouchable.
            cell.m_touch.data = index;
            cell.m_touch.onClick.Add(petBagListRendererClick);
            cell.touchable = true;
        }
        else
        {
            // Empty bag slot; the bag list has no expansion cell because its count is exactly
            // BagSize.
            cell.GetController("showTypeCon").selectedIndex = 0;
            cell.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
            cell.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
            cell.GetController("isState").selectedIndex = 0;
            cell.touchable = false;
        }
    }

    private void petBagListRendererClick(EventContext obj)
    {
        var itemType = (int)((GObject)obj.sender).data;
        if (itemType < petData.Count)
        {
            var itemData = petData[itemType];
            nowPetBagSelectData = itemData;
            // Like the warehouse, the details window receives the full bag list and the clicked
            // index.
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petData, itemType);
        }
    }

    private void petBagDepositButtonClick(EventContext obj)
    {
        var data = ((GObject)obj.sender).data as PetData;
        // Operation 2 for a pet with nonzero Status, 5 otherwise.
        if (data.Status != 0)
        {
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, 2);
        }
        else
        {
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, 5);
        }
    }

    /// <summary>
    /// Checks earth, water, fire and wind in that fixed order and keeps those with a value above
    /// zero, e.g. water 30 and wind 12 give [[water, 30], [wind, 12]]; absent keys are skipped.
    /// </summary>
    private List<List<int>> judgePetAttri(Dictionary<int, int> attri)
    {
        var attriData = new List<List<int>>();
        if (attri.ContainsKey(ConfigDefinitionVO.earth) && attri[ConfigDefinitionVO.earth] > 0)
            attriData.Add(new List<int>() { ConfigDefinitionVO.earth, attri[ConfigDefinitionVO.earth] });
        if (attri.ContainsKey(ConfigDefinitionVO.water) && attri[ConfigDefinitionVO.water] > 0)
            attriData.Add(new List<int>() { ConfigDefinitionVO.water, attri[ConfigDefinitionVO.water] });
        if (attri.ContainsKey(ConfigDefinitionVO.fire) && attri[ConfigDefinitionVO.fire] > 0)
            attriData.Add(new List<int>() { ConfigDefinitionVO.fire, attri[ConfigDefinitionVO.fire] });
        if (attri.ContainsKey(ConfigDefinitionVO.wind) && attri[ConfigDefinitionVO.wind] > 0)
            attriData.Add(new List<int>() { ConfigDefinitionVO.wind, attri[ConfigDefinitionVO.wind] });
        return attriData;
    }

    private void wareHouseDisClick()
    {
        // Nothing happens until a warehouse pet has been clicked since the last data update.
        if (nowPetWarehouseSelectData != null)
        {
            // Operation 4 goes out after confirmation notice 101001 when Transmigration is 0 and
            // Level is below abandonLv, after notice 102006 with the pet's name when Blood is 2,
            // and directly otherwise; the level check takes precedence when both apply.
            if (PlayerModel.Ins.PlayerData.Transmigration == 0 && PlayerModel.Ins.PlayerData.Level < ConfigAllControlVO.abandonLv)
            {
                // The callback reads the selection field when it is confirmed, so it acts on
                // whichever pet is selected at that moment.
                TipsMgr.Ins.OpenNoticeConfirmWindow(101001,(() => { GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4); }));
            }
            else if (nowPetWarehouseSelectData.Blood == 2)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(102006,(() => { GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4); }), null, nowPetWarehouseSelectData.Name);
            }
            else
            {
                GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4);
            }
        }
    }

    /// <summary>
    /// Same rules as wareHouseDisClick, applied to the pet selected in the bag.
    /// </summary>
    private void BagDisClick()
    {
        if (nowPetBagSelectData != null)
        {
            if (PlayerModel.Ins.PlayerData.Transmigration == 0 && PlayerModel.Ins.PlayerData.Level < ConfigAllControlVO.abandonLv)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(101001,(() => { GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4); }));
            }
            else if (nowPetBagSelectData.Blood == 2)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(102006,(() => { GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4); }), null, nowPetBagSelectData.Name);
            }
            else
            {
                GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4);
            }
        }
    }

    public override void AddListener()
    {
        // Base listeners are added first here and removed last in RemoveListener.
        base.AddListener();
        BrinoVex.EventDispatcher.AddEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);
        BrinoVex.EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetDataView);
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetDataView);
        base.RemoveListener();
    }

    public void UpdatePetDataView()
    {
        // The selection is cleared because list indices now map to the new data.
        nowPetBagSelectData = null;
        petData = PetModel.Ins.getPetListData();
        ackUpdatePet = PetModel.Ins.returnAckUpDate();
        // Setting numItems makes the list re-render; SelectNone clears any highlighted cell.
        petWarehouseView.m_BagList.numItems = ackUpdatePet.BagSize;
        petWarehouseView.m_BagList.SelectNone();
    }

    public void UpdatePetWarehouseView()
    {
        nowPetWarehouseSelectData = null;
        petWarehouseData = PetModel.Ins.getPetWarehouseListData();
        ackUpdatePetHouse = PetModel.Ins.returnAckUpDateWareHouse();
        var storeSize = 0;
        // Below the cap one extra cell is added for expansion, e.g. StoreSize 8 under a cap of 10
        // gives 9 cells; at or above the cap the count is StoreSize.
        if (ackUpdatePetHouse.StoreSize >= ConfigAllControlVO.capacityPetMax)
        {
            storeSize = ackUpdatePetHouse.StoreSize;
        }
        else
        {
            storeSize = ackUpdatePetHouse.StoreSize + 1;
        }
        petWarehouseView.m_WareHouseList.numItems = storeSize;
        petWarehouseView.m_WareHouseList.SelectNone();
    }

    private void openPetItem()
    {
        if (ackUpdatePetHouse.StoreSize < ConfigAllControlVO.capacityPetMax)
        {
            // The cost row is how far StoreSize is above the base capacity capacityPet, e.g.
            // capacityPet 5 and StoreSize 7 read row 2; column 1 holds the count passed to the
            // tip.
            var curCostNum =
                ConfigAllControlVO.capacityexpandPet[ackUpdatePetHouse.StoreSize - ConfigAllControlVO.capacityPet, 1];
            // The last argument is 4 here, where the bag view passes 1 and 2 for its own expansion
            // tips.
            TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.petHouseListItemId, curCostNum, 1, 4);
        }
    }

    public override void Show(params object[] data)
    {
        // Both data loads must run before any cell renders, since the renderers read the fields
        // they fill.
        base.Show(data);
        UpdatePetDataView();
        UpdatePetWarehouseView();
    }

    public override void Close()
    {
        base.Close();
    }
}
