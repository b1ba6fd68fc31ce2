/*
 * Shows the player's HP and MP reserve pools and lets the player refill them, either by using
 * owned items or by a quick shop purchase. Init builds a table from the blood-pool config that
 * maps each pool type to the item ids that can fill it. UpdateView redraws one list row per pool
 * and rebinds its buttons; the rows' item lists draw through renderNeedItems. UpdateView runs on
 * every Show and again whenever role info or the bag changes, so the bars, item counts and button
 * handlers follow the latest server data.
 */
using UnityEngine;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_Public;
using ProtoVO;
using ILGame;
using BrinoVex;

public class HpMpPoolWindow : UIBaseViewMode
{
    /// <summary>
    /// Diamond-shop entries bought by the quick-buy buttons: the first for the HP row and the
    /// second for the MP row.
    /// </summary>
    int hpQuickShopId = 10019;
    int mpQuickShopId = 10020;
    private UI_RoleAttributes.UI_HpMpPoolWindow window;

    public override string name { get { return "HpMpPoolWindow"; } }
    public override string Package { get { return "UI_RoleAttributes"; } }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> pkList = new List<string>();
            pkList.Add("UI_Common");
            pkList.Add("UI_Public");
            return pkList;
        }
    }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }
    /// <summary>
    /// Places this window one step above the default sort order.
    /// </summary>
    public override int sortOrder { get { return base.sortOrder + 1; } }


    /// <summary>
    /// Maps a pool type (column 0 of a config row) to that row's remaining item ids; filled in Init
    /// and read by UpdateView, renderNeedItems and the use-items button.
    /// </summary>
    Dictionary<int, List<int>> needItems = new Dictionary<int, List<int>>();

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_RoleAttributes.UI_HpMpPoolWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));

        // Clearing first lets Init run again without Dictionary.Add throwing on keys already
        // present; duplicate pool types in the config would still throw.
        needItems.Clear();
        for (int i = 0; i < ConfigAllControlVO.bloodPools.GetLength(0); i++)
        {
            List<int> itemList = new List<int>();
            for (int j = 0; j < ConfigAllControlVO.bloodPools.GetLength(1); j++)
            {
                if (j != 0)   // 第0个为对应气血池类型
                {
                    itemList.Add(ConfigAllControlVO.bloodPools[i, j]);
                }
            }
            // For example, a config row {1, a, b} stores key 1 with the list [a, b].
            needItems.Add(ConfigAllControlVO.bloodPools[i, 0], itemList);
        }
    }
    //刷新界面
    void UpdateView()
    {
        AttributesData attrs = PlayerModel.Ins.GetAttributes();
        PetData pet = PetModel.Ins.getBattlePet();
        int maxHpFromPet = pet == null ? 0 : pet.GetAttrValue(ConfigDefinitionVO.maxHp);
        int hpPool = attrs.HpPool;
        int mpPool = attrs.MpPool;
        // The HP bar's maximum adds the battle pet's max HP; with MaxHp 800 and 200 from the pet,
        // a pool of 500 shows "500/(800+200)" against a maximum of 1000.
        int maxHp = attrs.MaxHp + maxHpFromPet;
        int maxMp = attrs.MaxMp;
        // 按气血池顺序批量更改界面
        for (int i = 0; i < window.m_list_attris.numChildren; i++)
        {
            UI_RoleAttributes.UI_CntHpMpItem uiHpMp = window.m_list_attris.GetChildAt(i) as UI_RoleAttributes.UI_CntHpMpItem;
            // The renderer, and then the list's data below, must be set before numItems is
            // assigned, because assigning numItems draws the items and renderNeedItems reads the
            // pool type from the list's data.
            uiHpMp.m_list_needs.itemRenderer = renderNeedItems;
            ConfigDiamondShopVO shopVO;
            
            // Row 0 is always the HP pool; every later row is handled as MP.
            if (i == 0)     // 加血
            {
                uiHpMp.m_bar.GetController("ctrl_color").selectedIndex = 2;
                FGUIUtils.UpdateBar(uiHpMp.m_bar, hpPool, maxHp, hpPool + "/(" + attrs.MaxHp + "+" + maxHpFromPet + ")", ProgressTitleType.ValueAndMax);
                // Pool type 1 must exist as a key in needItems, otherwise needItems[type] below
                // throws.
                uiHpMp.m_list_needs.data = 1;

                int shopId = hpQuickShopId;
                shopVO = ConfigDiamondShopMgr.Ins.getVO(shopId);
                // Clearing before adding keeps repeated UpdateView calls from stacking several
                // purchase handlers on one button.
                uiHpMp.m_buyButton.onClick.Clear();
                uiHpMp.m_buyButton.onClick.Add(() =>
                {
                    OnQuickBuyClick(0);
                });
            }
            else
            {
                int shopId = mpQuickShopId;
                shopVO = ConfigDiamondShopMgr.Ins.getVO(shopId);
                uiHpMp.m_bar.GetController("ctrl_color").selectedIndex = 1;
                FGUIUtils.UpdateBar(uiHpMp.m_bar, mpPool, maxMp, mpPool + "/" + maxMp, ProgressTitleType.ValueAndMax);
                uiHpMp.m_list_needs.data = 2;
                uiHpMp.m_buyButton.onClick.Clear();
                uiHpMp.m_buyButton.onClick.Add(() =>
                {
                    OnQuickBuyClick(1);
                });
            }
            uiHpMp.m_cost.title = string.Format("X{0}", shopVO.cost);
            uiHpMp.m_itemName.SetVar("item", FGUIUtils.GetStringByLangID(ConfigItemMgr.Ins.getVO(shopVO.itemId).name)).FlushVars();

            // Declared inside the loop, so each row's click handler captures its own pool type.
            int type = (int)uiHpMp.m_list_needs.data;
            uiHpMp.m_list_needs.numItems = needItems[type].Count;
            // 是否可以使用对应道具
            uiHpMp.m_sureButton.onClick.Clear();
            // On click, every item of this pool that the player owns is sent with its full bag
            // count, cast to int; if none is owned, a tip is shown and no request goes out.
            uiHpMp.m_sureButton.onClick.Add(() =>
            {
                List<KeyValueMap> needItemsMap = null;  
                for (int index = 0; index < needItems[type].Count; index++)
                {
                    int itemId = needItems[type][index];
                    long itemCount = BagModel.Ins.GetBagItemCount(itemId);
                    if (itemCount > 0L)
                    {
                        if (needItemsMap == null)
                        {
                            needItemsMap = new List<KeyValueMap>();
                        }
                        KeyValueMap kvMap = new KeyValueMap();
                        kvMap.AttrKey = itemId;
                        kvMap.AttrValue = (int)itemCount;
                        needItemsMap.Add(kvMap);
                    }
                }
                if (needItemsMap != null && needItemsMap.Count > 0)
                {
                    ProxyMgr.Ins.mainProxy.ReqBloodPoolUseItems(type, needItemsMap);
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(20123);
                }
            });

        }

    }
    /// <summary>
    /// Called by the item list for each index; the pool type comes from the data that UpdateView
    /// set on the parent list.
    /// </summary>
    private void renderNeedItems(int index, GObject obj)
    {
        int type = (int)obj.parent.data; // 当前的气血池类型
        int itemId = needItems[type][index];
        UI_ItemPublicFrame uiUseItemFrame = obj as UI_ItemPublicFrame;
        CommonConfigItemData itemData = new CommonConfigItemData();
        uiUseItemFrame.data = itemId;

        // One owned copy is enough for the item to count as available: it is shown ungrayed with a
        // red point, and otherwise grayed.
        int boolNum = 1;// 是否满足条件
        long bagItemNum = BagModel.Ins.GetBagItemCount(itemId);
        uiUseItemFrame.m_isShowAddCon.selectedIndex = bagItemNum >= boolNum ? 0 : 1;
        uiUseItemFrame.m_isGrayed.selectedIndex = bagItemNum >= boolNum ? 0 : 1;
        itemData.Creation(itemId, 0, (int)bagItemNum, boolNum, 0, bagItemNum >= boolNum, false);
        uiUseItemFrame.m_redpoint.visible = bagItemNum >= boolNum;
        setItemData(uiUseItemFrame, itemData);
        // List items are reused between renders, so the handler is removed before it is added to
        // keep one handler per item.
        uiUseItemFrame.onClick.Remove(onClickItem);
        uiUseItemFrame.onClick.Add(onClickItem);
    }

    void onClickItem(EventContext context)
    {
        UI_ItemPublicFrame itemFrame = context.sender as UI_ItemPublicFrame;
        int itemId = (int)itemFrame.data;
        int boolNum = 1;// 是否满足条件
        // An owned item is used at once; for any item not owned, ShopWindow is opened with 0.
        if (BagModel.Ins.GetBagItemCount(itemId) >= boolNum)
        {
            OnClickUseItem(itemId);
        }
        else
        {
            if(itemId == 102014 || itemId == 102034)
            {
                Singleton<WindowManager>.Instance.Open<ShopWindow>(0);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<ShopWindow>(0);
            }
        }
    }
    // 拥有道具点击使用
    void OnClickUseItem(int configId)
    {
        // Uses a single unit from the first bag stack of that config id; nothing happens if the
        // bag has no stack.
        List<BagItem> items = BagModel.Ins.GetBagItemListByConfigId(configId);
        if (items.Count > 0)
        {
            ProxyMgr.Ins.bagProxy.ReqUseItem(items[0].Id, items[0].Index, 1);
        }
    }
    /// <summary>
    /// 快速购买气血
    /// </summary>
    void OnQuickBuyClick(int type)
    {
        if (type == 0) // 气血
        {
            // Type 0 buys one unit of the HP quick-shop entry; any other type buys the MP entry.
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(1, hpQuickShopId, 1);
        }
        else
        {
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(1, mpQuickShopId, 1);
        }
    }


    #region Event

    public override void AddListener()
    {
        base.AddListener();
        // Both events redraw the whole window, so pool values and owned counts stay current while
        // it is open.
        EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_UPDATE_ROLEINFO, UpdateView);
        EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, UpdateView);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_UPDATE_ROLEINFO, UpdateView);
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, UpdateView);
        base.RemoveListener();
    }
    #endregion
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Refreshes on every show, because the listeners only cover changes that happen while the
        // window is open.
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }


}
