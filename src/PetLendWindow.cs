/*
 * Shows the pet test reward tiers, the player's pets and the lend records, and sends lend and
 * return requests for the pet chosen in the list. Show asks the dungeon proxy for the test view.
 * The reply arrives as the Dungeon_PetTestRecord_Update event, and RefreshRecord stores it.
 * RefreshData then rebuilds both row lists, and RefreshList sets the list counts, which makes
 * FairyGUI call the renderers. Clicking a pet row stores it in nowSelectPet, which the lend and
 * return buttons read. Both buttons act only while PetTestModel reports activity state 1.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Dungeon;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

public class PetLendWindow : UIBaseViewMode
{
    /// <summary>
    /// Row model that merges server records and the player's own pets into one list; top is always
    /// set to 0 when rows are built here.
    /// </summary>
    public class PetTestRecordItem
    {
        public string petName = "";
        public int top;
        public int state;
        public int petId;
        public int configId;
        public int level;
        public int transmigration;
    }
    
    private UI_PetLendWindow window;
    /// <summary>
    /// Reward tier configs, read once in InitData; the order is whatever the dictionary's Values
    /// yield.
    /// </summary>
    private List<ConfigPetTestRewardVO> cfgList;
    private AckPetTestView cmdInfo;
    /// <summary>
    /// Set only by PetClick, so it stays null until a pet row is clicked; lend and return check for
    /// that.
    /// </summary>
    private PetTestRecordItem nowSelectPet;

    /// <summary>
    /// Rows for m_petList: filtered server records first, then every owned pet, and the whole list
    /// is sorted after that.
    /// </summary>
    private List<PetTestRecordItem> petListData;
    /// <summary>
    /// Raw records for m_petLendRecordList, sorted on their own, so an index here does not match
    /// the same index in petListData.
    /// </summary>
    private List<PBPetTestRecord> petRecordCmdInfoList;
    public override string name => nameof(PetLendWindow);
    public override string Package => "UI_Dungeon";

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_Pet");

            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    /// <summary>
    /// Order matters: window must be fetched before InitList and InitBtns use it, and InitData must
    /// run before InitList reads cfgList.Count.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_PetLendWindow>();
        AddBlackView();
        InitData();
        InitList();
        InitBtns(); 

     
    }

    private void InitData()
    {
        cfgList = HotSingleton<ConfigPetTestRewardMgr>.Ins.GetTypeDic2().Values.ToList();
        petListData = new List<PetTestRecordItem>();
        petRecordCmdInfoList = new List<PBPetTestRecord>();
    }

    private void InitList()
    {
        window.m_levelRewardList.itemRenderer = RewardRender;
        // Setting numItems after the renderer is assigned renders the reward tiers at once, since
        // they need no server data.
        window.m_levelRewardList.numItems = cfgList.Count;

        window.m_petList.itemRenderer = PetRender;
        // Counts for these two lists are only set in RefreshList, once a record reply has arrived.
        window.m_petLendRecordList.itemRenderer = RecordRender;
    }
    private void RecordRender(int index, GObject item)
    {
        var taskItem = item as UI_PetLendRecordCom;
        var data = petRecordCmdInfoList[index];
        taskItem.m_petNameText.text = data.PetName;
        taskItem.m_maxLevText.text=data.Top.ToString();
        // The controller index is State minus 1, so state 1 picks index 0; state 3 records never
        // reach this list.
        taskItem.m_typeCtr.selectedIndex = data.State - 1;
    }


    private void PetRender(int index, GObject item)
    {

        var taskItem = item as UI_PetRecalInfo;

        var data = petListData[index];

        taskItem.m_showTypeCon.selectedIndex = 1; 

        taskItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        // The pet config is looked up by configId twice, once for the head icon and once for the
        // quality frame.
        taskItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.configId).icon_pethead);
        taskItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.configId).petQuality;

        taskItem.m_petLevel.SetVar("transmigration",data.transmigration.ToString()).SetVar("level",data.level.ToString()).FlushVars();
        taskItem.m_petName.text = data.petName;
        // Stores the row on the item so PetClick can read it back from the event sender.
        taskItem.data = data;
        taskItem.onClick.Add(PetClick);
        
        
        
        // State to badge: 4 gives index 2, 5 gives 1, 1 or 2 give 3, and anything else, including
        // 0, gives 0.
        if (data.state == 4)
        {
            taskItem.m_isState.selectedIndex = 2;
        }
        else if (data.state == 5)
        {
            taskItem.m_isState.selectedIndex = 1;
        }
        else if (data.state == 1 || data.state == 2)
        {
            taskItem.m_isState.selectedIndex = 3;
        }
        else
        {
            taskItem.m_isState.selectedIndex = 0;
        }

    }
    private void PetClick(EventContext context)
    {
        var data = (PetTestRecordItem)(context.sender as GObject).data;
        nowSelectPet = data;
    }

    private void RewardRender(int index, GObject item)
    {
        var taskItem = item as UI_PetLendRewardCom;

        var data = cfgList[index];
        taskItem.m_leverText.SetVar("value",data.numberLayers.ToString()).FlushVars();

        // Rows are recycled, so old reward icons go back to the pool before this tier's icons are
        // added.
        taskItem.m_rewardList.RemoveChildrenToPool();
        List<List<int>> reward = data.Reward;
        for (int i = 0; i < reward.Count; i++)
        {
            // Each reward entry is read as a triple, and indices 0, 1 and 2 must all exist for
            // CreateItemData.
            var rank = reward[i];
            var publicItem = taskItem.m_rewardList.AddItemFromPool()  as UI_PublicItem;
            var itemData = FGUIUtils.CreateItemData(rank[0], rank[1], rank[2]);
            publicItem.data = itemData;
            FGUIUtils.SetPublicItem(publicItem, itemData , "",true);
            publicItem.onClick.Add(onClickItem);
        }
    }
    private void onClickItem(EventContext context)
    {
        var data = (context.sender as GObject).data as Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
    }

    private void InitBtns()
    {
        window.m_closeButton.onClick.Add(CloseView);
        window.m_lendBtn.onClick.Add(LendClick);
        window.m_returnBtn.onClick.Add(RetrunClick);
    }

    private void RetrunClick()
    {
        // Outside activity state 1 only the tip for language ID 70338 is shown and no request is
        // sent.
        if (HotSingleton<PetTestModel>.Ins.GetActivityState() == 1)
        { 
            if (nowSelectPet == null)
            {
                Log.Zero2("没有选择宠物");
                return;
            }
            // Only pets in state 1 or 2 can be returned, the same states shown with badge index 3.
            if (nowSelectPet.state == 1 || nowSelectPet.state == 2)
            {
                HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPetTestRecycle(nowSelectPet.petId);
            }
            else
            {
                Log.Zero2("状态不能归还");
            }
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(70338), TipsViewType.WordTips);
        }
    }

    private void LendClick(EventContext context)
    {
        if (HotSingleton<PetTestModel>.Ins.GetActivityState() == 1)
        {
            if (nowSelectPet == null)
            {
                Log.Zero2("没有选择宠物");
                return;
            }
            // Lending sends the request for any selected pet without checking its state.
            HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPetTestLend(nowSelectPet.petId);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(70338), TipsViewType.WordTips);
        }
    }

    private void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<PetLendWindow>();
    }

    public override void AddListener()
    {
        // RefreshPetView has an empty body; it is added here and removed in RemoveListener as a
        // pair.
        EventDispatcher.AddEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update, RefreshPetView);
        EventDispatcher.AddEventListener<AckPetTestView>(EventID.Dungeon_PetTestRecord_Update, RefreshRecord);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckPetTestView>(EventID.Dungeon_PetTestRecord_Update, RefreshRecord);
        EventDispatcher.RemoveEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update, RefreshPetView);
        base.RemoveListener();
    }

    private void RefreshPetView(AckPetTestInfo obj)
    {
    }

    //刷新记录
    private void RefreshRecord(AckPetTestView obj)
    {
        cmdInfo = obj;
        RefreshData();
        RefreshList();

    }

    private void RefreshData()
    {
        // Both lists are cleared first, so repeated replies replace the rows instead of adding to
        // them.
        petListData.Clear();
        petRecordCmdInfoList.Clear();
        foreach (var item in cmdInfo.Records)
        {
            // Records in state 3 are left out of both the pet list and the record list.
            if (item.State != 3)
            {
                var data = new PetTestRecordItem();
                data.petName = item.PetName;
                data.top = 0;
                data.state = item.State;
                data.petId = item.PetId;
                data.configId = item.ConfigId;
                data.level = item.Level;
                data.transmigration = item.Transmigration;
                petListData.Add(data);
                petRecordCmdInfoList.Add(item);
            }
        }

        petRecordCmdInfoList.Sort(SortUtils.SortPetRecord);

        var petList = HotSingleton<PetModel>.Ins.getPetListData();
        // The pet in grid slot 1 of the test model is marked with state 5 below.
        var selectState = HotSingleton<PetTestModel>.Ins.GetPetDataByGrid(1);
       
        foreach (var item in petList)
        {
            var data = new PetTestRecordItem();
            data.petName = item.Name;
            data.top = 0;
            data.petId = item.Id;
            data.configId = item.EnemyBaseId;
            data.level = item.Level;
            data.transmigration = item.Transmigration;
            // No slot pet gives state 0; a match gives 5; otherwise the state keeps its default of
            // 0.
            if (selectState == null)
            {
                data.state = 0;
            }
            else if (data.petId == selectState.Id)
            {
                data.state = 5;
            }
            
            // Any pet not in the slot whose PetModel status is 2 is shown as state 4.
            if (data.state != 5)
            { 
               
                if (HotSingleton<PetModel>.Ins.getPetData(data.petId).Status == 2)
                {
                    data.state = 4;
                }
                
            }
            petListData.Add(data);
        }

        petListData.Sort(SortUtils.SortPetTestRecord);
    }

    private void RefreshList()
    {
        window.m_petLendRecordList.numItems = petRecordCmdInfoList.Count;
        
        window.m_petList.numItems = petListData.Count;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Only the request is sent here; the lists fill when the reply event reaches
        // RefreshRecord.
        HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPetTestView();
    }
}
