/*
 * Window that shows the pets carried in the bag beside those kept in the pet warehouse and sends
 * pet operations for them. Show and the PetDataUpdate and PetWarehouseDataUpdate events rebuild
 * each list from PetModel and clear that side's selection. The list renderers then draw cells by
 * index against the cached lists and capacities. Clicking a filled cell records it as that side's
 * selection and opens PetDetailsPopUpNewWindow, and the two Dis buttons act on that selection.
 * Sending a request does not change the lists; only Show or an update event rebuilds them.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_StoreHouse;
using BrinoVex;

public class PetStoreHouseWindow : UIBaseViewMode
{
    private UI_PetStoreHouseWindow window;

    /// <summary>
    /// Cached pet lists and capacity messages, replaced on each rebuild and read by the renderers
    /// and click handlers by cell index.
    /// </summary>
    private List<PetData> petData;
    private List<PetData> petWarehouseData;
    private ProtoVO.AckUpdatePet ackUpdatePet;
    private ProtoVO.AckUpdatePetHouse ackUpdatePetHouse;

    /// <summary>
    /// Current selection on each side. Each is reset to null whenever its list is rebuilt, so a Dis
    /// click after an update does nothing until a cell is clicked again.
    /// </summary>
    private PetData nowPetBagSelectData;
    private PetData nowPetWarehouseSelectData;

    public override string name => "PetStoreHouseWindow";
    
    public override string Package => PackageName.UI_StoreHouse;

    public override List<string> DependPackageList => new List<string>() { PackageName.UI_Public };

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    /// <summary>
    /// Drawn one step above the base order.
    /// </summary>
    public override int sortOrder => base.sortOrder + 1;
    public override void Init()
    {
        window = getUiWindow<UI_PetStoreHouseWindow>();
        window.m_Bg.GetChild(PublicName.closeButton).onClick.Add(closeButtonClick);

        InitResource(window.m_cnt_resource);

        window.m_storeHouseList.itemRenderer = WareHouseListRenderer;
        window.m_bagList.itemRenderer = PetBagListRenderer;

        window.m_WareHouseDis.onClick.Add(wareHouseDisClick);
        window.m_BagDis.onClick.Add(BagDisClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetDataView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetDataView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdatePetDataView();
        UpdatePetWarehouseView();
    }

    public void UpdatePetDataView()
    {
        nowPetBagSelectData = null;
        petData = HotSingleton<PetModel>.Ins.getPetListData();
        ackUpdatePet = HotSingleton<PetModel>.Ins.returnAckUpDate();
        // The cell count is bag capacity, not pet count, so empty slots draw as blank cells. For
        // example, 3 pets in a bag of 5 gives 3 filled cells, 2 empty ones and the label "3/5".
        window.m_bagList.numItems = ackUpdatePet.BagSize;
        window.m_bagList.SelectNone();
        window.m_bagNum.text = string.Format("{0}/{1}", petData.Count, ackUpdatePet.BagSize);
    }

    public void UpdatePetWarehouseView()
    {
        nowPetWarehouseSelectData = null;
        petWarehouseData = HotSingleton<PetModel>.Ins.getPetWarehouseListData();
        ackUpdatePetHouse = HotSingleton<PetModel>.Ins.returnAckUpDateWareHouse();
        int MaxSize = 0;
        // One extra cell is added for expansion until capacity reaches capacityPetMax. For
        // example, StoreSize 30 with a maximum of 50 gives 31 cells, where cell 30 is the expand
        // slot. At StoreSize 50 there are exactly 50 cells.
        if(ackUpdatePetHouse.StoreSize >= ConfigAllControlVO.capacityPetMax)
        {
            MaxSize = ackUpdatePetHouse.StoreSize;
        }
        else
        {
            MaxSize = ackUpdatePetHouse.StoreSize + 1;
        }
        window.m_storeHouseList.numItems = MaxSize;
        window.m_storeHouseList.SelectNone();
        window.m_storeHouseNum.text = string.Format("{0}/{1}", petWarehouseData.Count, ackUpdatePetHouse.StoreSize);
    }

    private void WareHouseListRenderer(int index,GObject item)
    {
        UI_StoreHouse.UI_petStoreHouseItem pItem = item as UI_StoreHouse.UI_petStoreHouseItem;
        // Each cell falls into one of three cases: a stored pet, the extra expand slot, or an
        // empty unlocked slot.
        if (index < petWarehouseData.Count)
        {
            PetData data = petWarehouseData[index];
            pItem.m_showTypeCon.selectedIndex = 1;
            pItem.m_stoStateCon.selectedIndex = 1;

            pItem.m_petName.text = data.Name;
            pItem.m_level.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString()).FlushVars();
            pItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            pItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            pItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
            pItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl(PackageName.UI_Public, HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);

            PetUtil.petPropertyShow(pItem.m_petNewPropertyItemList, data, false);

            // The deposit button carries the PetData so its click handler knows which pet to move.
            pItem.m_depositButton.data = data;
            pItem.m_depositButton.onClick.Add(petWareHouseDepositButtonClick);
            pItem.touchable = true;
        }
        else if (index > ackUpdatePetHouse.StoreSize - 1)
        {
            // An index past StoreSize - 1 can only be the extra slot. It uses controller page 2
            // and stays touchable so its click can open the expansion tip.
            pItem.m_showTypeCon.selectedIndex = 2;
            pItem.touchable = true;
        }
        else
        {
            // An empty slot inside capacity is made untouchable, so clicks on it do nothing.
            pItem.m_showTypeCon.selectedIndex = 0;
            pItem.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
            pItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
            pItem.touchable = false;
        }
        // m_touch carries the index, and the click handler uses it to choose the same case again
        // against the cached lists.
        pItem.m_touch.data = index;
        pItem.m_touch.onClick.Add(wareHouseListRendererClick);
    }

    private void wareHouseListRendererClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;

        // A filled cell becomes the warehouse selection and opens the details popup positioned at
        // that index in the warehouse list.
        if (index < petWarehouseData.Count)
        {
            PetData data = petWarehouseData[index];
            nowPetWarehouseSelectData = data;
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petWarehouseData, index);
        }
        else if (index > ackUpdatePetHouse.StoreSize - 1)
        {
            openPetItem();
        }
    }

    private void openPetItem()
    {
        // Nothing happens once capacity has reached capacityPetMax.
        if (ackUpdatePetHouse.StoreSize < ConfigAllControlVO.capacityPetMax)
        {
            // The cost row is StoreSize - capacityPet, so this assumes StoreSize is at least
            // capacityPet. For example, with capacityPet 20 and StoreSize 22, the item count comes
            // from row 2, column 1 of capacityexpandPet.
            int addItemNum = ConfigAllControlVO.capacityexpandPet[ackUpdatePetHouse.StoreSize - ConfigAllControlVO.capacityPet, 1];

            HotSingleton<TipsMgr>.Ins.OpenUseItemTips(ConfigAllControlVO.petHouseListItemId, addItemNum, 1, 4);
        }
    }

    private void petWareHouseDepositButtonClick(EventContext obj)
    {
        PetData data = ((GObject)obj.sender).data as PetData;
        // Moves the pet out of the warehouse using the HouseToBag operation.
        GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, (int)ePetOpType.HouseToBag);
    }

    private void PetBagListRenderer(int index, GObject item)
    {
        UI_StoreHouse.UI_petStoreHouseItem pItem = item as UI_StoreHouse.UI_petStoreHouseItem;
        if (index < petData.Count)
        {
            PetData data = petData[index];
            pItem.m_showTypeCon.selectedIndex = 1;
            // Pets that are not Leisure get stoStateCon page 2, and leisure pets get page 0;
            // petBagDepositButtonClick splits on the same status test.
            if(data.Status != (int)ePetStatus.Leisure)
            {
                pItem.m_stoStateCon.selectedIndex = 2;
            } else
            {
                pItem.m_stoStateCon.selectedIndex = 0;
            }
            pItem.m_petName.text = data.Name;
            pItem.m_level.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString()).FlushVars();
            pItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            pItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            pItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
            pItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl(PackageName.UI_Public, HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);

            // The controller page equals the raw Status value, so its page order has to follow the
            // ePetStatus numbering.
            pItem.m_isStateCon.selectedIndex = data.Status;
            PetUtil.petPropertyShow(pItem.m_petNewPropertyItemList, data, false);

            pItem.m_depositButton.data = data;
            pItem.m_depositButton.onClick.Add(petBagDepositButtonClick);

            pItem.m_touch.data = index;
            pItem.m_touch.onClick.Add(petBagListRendererClick);
            pItem.touchable = true;


            // There are two separate isFamilyPet controllers. The avatar's comes from
            // IsFamilyRacePet, and the item's own comes from FamilyMoedl.IsCanFeed for this pet
            // and the player's RoleId.
            pItem.m_PetAvatar.GetController("isFamilyPet").selectedIndex = data.IsFamilyRacePet ? 1 : 0;

            bool isFamilyFeedPet = HotSingleton<FamilyMoedl>.Ins.IsCanFeed(data.Id, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId);
            pItem.GetController("isFamilyPet").selectedIndex = isFamilyFeedPet ? 1 : 0;
        }
        else
        {
            // Every controller that the filled branch sets is reset here, so a cell that earlier
            // showed a pet keeps none of that pet's state.
            pItem.m_showTypeCon.selectedIndex = 0;
            pItem.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
            pItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
            pItem.m_isStateCon.selectedIndex = 0;
            pItem.touchable = false;


            pItem.m_PetAvatar.GetController("isFamilyPet").selectedIndex = 0;
            pItem.GetController("isFamilyPet").selectedIndex = 0;
        }
    }

    private void petBagListRendererClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        // Only filled bag cells respond; empty slots have no expand case here.
        if (index < petData.Count)
        {
            PetData data = petData[index];
            nowPetBagSelectData = data;
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petData, index);
        }
    }

    private void petBagDepositButtonClick(EventContext obj)
    {
        PetData data = ((GObject)obj.sender).data as PetData;
        // A pet that is not Leisure sends operation 2, and a leisure pet sends operation 5.
        if (data.Status != (int)ePetStatus.Leisure)
        {
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, 2);
        }
        else
        {
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(data.Id, 5);
        }
    }

    private void wareHouseDisClick()
    {
        // With no warehouse pet selected, the click does nothing.
        if (nowPetWarehouseSelectData != null)
        {
            // Players with Transmigration 0 and Level below abandonLv first see confirm window
            // 101001, and the request is sent only from its confirm callback.
            if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == 0 && HotSingleton<PlayerModel>.Ins.PlayerData.Level < ConfigAllControlVO.abandonLv)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101001, () =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4);
                }, null);
                return;
            }
            // A pet with Blood 2 gets confirm window 102006 with its name filled in before the
            // request. Other pets send operation 4 at once.
            if (nowPetWarehouseSelectData.Blood == 2)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(102006, () =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4);
                }, null, nowPetWarehouseSelectData.Name);
                return;
            }
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetWarehouseSelectData.Id, 4);
        }
    }
    private void BagDisClick()
    {
        // Applies the same checks and operation 4 as wareHouseDisClick to the bag selection.
        if (nowPetBagSelectData != null)
        {
            if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == 0 && HotSingleton<PlayerModel>.Ins.PlayerData.Level < ConfigAllControlVO.abandonLv)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101001, () =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4);
                }, null);
                return;
            }
            if (nowPetBagSelectData.Blood == 2)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(102006, () =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4);
                }, null, nowPetBagSelectData.Name);
                return;
            }
            GlobalMgr.proxyMgr.petProxy.ReqPetOp(nowPetBagSelectData.Id, 4);
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetStoreHouseWindow>();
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
