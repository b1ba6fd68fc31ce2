/*
 * Lists found items under four tabs (all, items, equipment, pets), shows each visible row's
 * remaining time, and lets the player select one row and request it back. Show asks the bag proxy
 * for data, resets state and fires tab 0's click, which fills currentShowList with ids from
 * BagModel and sizes the virtual list. itemRender draws each row, stores its list index in the
 * row's data and records the row in timeShows. A repeating timer then rewrites the countdown on
 * every recorded row each tick. A Found_Item_Update event replays the current tab's click, which
 * rebuilds the list and drops the selection.
 */
using UI_Common;
using UI_Public;
using UnityEngine;
using ILGame;
using FairyGUI;
using System.Collections.Generic;
using System;
using UniRx;
using Zero;
using BrinoVex;


public class FoundItemWindow : UIBaseViewMode
{
    public override string name => "FoundItemWindow";
    public override string Package => "UI_Common";
    
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public"); 

            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    private UI_FoundItemWindow window;
    
    /// <summary>
    /// Ids of the found items in the current tab; both row rendering and the countdown look entries
    /// up by row index here, so it must match the list's numItems.
    /// </summary>
    private List<int> currentShowList;

    private ClientFoundItem currentSelectItem;

    private Zero.FixedTimer showTimer;

    /// <summary>
    /// Row objects rendered since the list was last rebuilt; only these get countdown updates, and
    /// it is cleared before every list resize.
    /// </summary>
    private HashSet<UI_FoundItem> timeShows=new HashSet<UI_FoundItem>();

    public override void Init()
    {
        window = this.getUiWindow<UI_FoundItemWindow>();
        window.m_tabList.GetChildAt(0).onClick.Add(()=>onTabClick(0));
        window.m_tabList.GetChildAt(1).onClick.Add(()=>onTabClick(1));
        window.m_tabList.GetChildAt(2).onClick.Add(()=>onTabClick(2));
        window.m_tabList.GetChildAt(3).onClick.Add(()=>onTabClick(3));
        window.m_found.onClick.Add(onBtnFoundClick);
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));
        InitResource(window.m_cnt_resource);
        
        window.m_itemList.itemRenderer = itemRender;
        window.m_itemList.SetVirtual();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(BrinoVex.EventID.Found_Item_Update, onDataUpdate);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.Found_Item_Update, onDataUpdate);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.bagProxy.ReqTemporaryInventory();
        currentShowList = null;
        // Calling the handler runs onTabClick(0), which replaces the null list before the tab is
        // marked selected.
        window.m_tabList.GetChildAt(0).onClick.Call();
        window.m_tabList.selectedIndex = 0;
        timeShows.Clear();
        if (showTimer != null)
        {
            showTimer.Stop();
        }
        showTimer=HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, onTimerUpdate);
    }

    private void onTimerUpdate(Zero.FixedTimer timer)
    {
        foreach (var foundItem in timeShows)
        {
            // The difference is treated as seconds by the TimeSpan below. For example, 90061
            // remaining shows 1 day, 1 hour, 1 minute, and the leftover second is dropped.
            int endTime = HotSingleton<BagModel>.Ins.GetFoundItemById(currentShowList[(int) foundItem.data]).EndTime-HotSingleton<ZeroTimerManager>.Ins.ServerTime;
            // Zero or negative means expired, so the row switches to its expired state instead of
            // showing a countdown.
            if (endTime<=0)
            {
                foundItem.m_timeState.selectedIndex=1;
            }
            else
            {
                foundItem.m_timeState.selectedIndex = 0;
                TimeSpan t = new TimeSpan(0, 0, endTime);
                foundItem.m_time.SetVar("day", t.Days.ToString());
                foundItem.m_time.SetVar("hour", t.Hours.ToString());
                foundItem.m_time.SetVar("min", t.Minutes.ToString()).FlushVars();
            }
        }
    }

    private void onDataUpdate()
    {
        window.m_tabList.GetChildAt(window.m_tabList.selectedIndex).onClick.Call();
    }

    void refreshPanel()
    {
        // State 0 shows the selected-item panel and state 1 the empty one.
        window.m_selelctItem.selectedIndex = currentSelectItem == null ? 1 : 0;
        refreshCost();
    }

    void refreshCost()
    {
        if (currentSelectItem == null)
            return;
        window.m_costIcon.url = FGUIUtils.GetCoinUrl(currentSelectItem.CostItem);
        window.m_costNum.text = $"{currentSelectItem.CostNum}";
    }

    void itemRender(int index, GObject obj)
    {
        UI_FoundItem item = obj as UI_FoundItem;
        ClientFoundItem data = HotSingleton<BagModel>.Ins.GetFoundItemById(currentShowList[index]);
        item.m_itemName.text = data.GetName();
        // The row is highlighted when its data is the object currently held as the selection.
        item.m_selectType.selectedIndex = currentSelectItem == data ? 1 : 0;
        if (data.ItemType==ClientFoundItemType.Pet)
        {
            item.m_showType.selectedIndex = 1;
            UI_PetHendShow pet = item.m_petHead as UI_PetHendShow;
            // The virtual list reuses row objects for other entries, so old handlers are cleared
            // before adding one for this row's data.
            pet.onClick.Clear();
            pet.onClick.Add(()=>onPetClick(pet,data.PetInfo));
            pet.m_showPetHeadCon.selectedIndex = 1;
            pet.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.PetInfo.EnemyBaseId).icon_pethead);
            pet.m_qualityCon.selectedIndex =
                HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.PetInfo.EnemyBaseId).petQuality;
        }
        else
        {
            item.m_showType.selectedIndex = 0;
            item.m_item.onClick.Clear();
            if (data.ItemType==ClientFoundItemType.Equip)
            {
                EquipMagicUtils.TryGetMagic(data.EquipItem,out List<ConfigMagicVO> magics);
                setItemData(item.m_item, new CommonConfigItemData(data.EquipItem, false),magics);
                item.m_item.onClick.Add(()=>onEquipClick(item.m_item,data.EquipItem));
            }
            else
            {
                setItemData(item.m_item, data.ItemInfo,true);
            }
        }

        if (!timeShows.Contains(item))
        {
            timeShows.Add(item);
        }

        // The index is read back by onItemClick and onTimerUpdate to find this row's id in
        // currentShowList.
        item.data = index;
        item.onClick.Clear();
        item.onClick.Add(onItemClick);
    }
    private void onEquipClick(GObject item,EquipItem data)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(data.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, new object[]{item,data});
    
    }
    
    private void onPetClick(GObject item, PetData data)
    {
        Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(new List<PetData>() {data});
    }

    void onItemClick(EventContext context)
    {
        int index=(int)(context.sender as GObject).data;
        currentSelectItem = HotSingleton<BagModel>.Ins.GetFoundItemById(currentShowList[index]);
        timeShows.Clear();
        // Resetting numItems makes the list render its rows again, so the highlight moves to the
        // new selection.
        window.m_itemList.numItems = currentShowList.Count;
        refreshPanel();
    }

    void onTabClick(int index)
    {
        currentSelectItem = null;
        // Only indexes 0–3 are wired to tabs; any other index would keep the previous list.
        switch (index)
        {
            case 0:
                currentShowList = HotSingleton<BagModel>.Ins.GetTotalFoundItem();
                break;
            case 1:
                currentShowList = HotSingleton<BagModel>.Ins.GetFoundItemsByType(ClientFoundItemType.Item);
                break;
            case 2:
                currentShowList = HotSingleton<BagModel>.Ins.GetFoundItemsByType(ClientFoundItemType.Equip);
                break;
            case 3:
                currentShowList = HotSingleton<BagModel>.Ins.GetFoundItemsByType(ClientFoundItemType.Pet);
                break;
        }

        refreshItemList();
        refreshPanel();
    }

    void refreshItemList()
    {
        timeShows.Clear();
        window.m_itemList.numItems=currentShowList.Count;
        // State 0 when there are entries and state 1 when the tab is empty.
        window.m_isHasItem.selectedIndex = currentShowList.Count > 0 ? 0 : 1;
        // Runs one countdown pass right away so times appear before the first timer tick.
        onTimerUpdate(null);
    }
    
    

    void onBtnFoundClick()
    {
        // The button does nothing until a row has been selected.
        if (currentSelectItem == null)
            return;
        HotSingleton<ProxyMgr>.Ins.bagProxy.ReqGetBackTemporaryGood(currentSelectItem.Id);
    }

    public override void Close()
    {
        if (showTimer != null)
        {
            showTimer.Stop();
        }
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
