/*
 * Shows the player's redeemable pets and equipment, taken from each AckRedemptionPage sent with
 * the COLLECTIONSHOP_RANSOM_UPDATE event. updateView copies the goods, sorts them and renders
 * every row in full. A one-second repeating timer then re-renders the rows, which refreshes only
 * each row's countdown text. Clicking a row's icon opens a pet detail popup or an equipment tip.
 * Clicking its redeem button asks for confirmation before sending a redemption request with the
 * good's Id. The timer is stopped when the list empties or the view closes.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using Zero;
using BrinoVex;
using UI_Shop;

public class CollectionShopNewRanSomView : UIViewBase
{
    private UI_CollectionShopNewWindow m_window;
    private UI_CollectionShopNewRanSomView m_view;

    private CollectionShopNewWindow m_mainWindow;

    /// <summary>
    /// Created on the first updateView and reused after that; the renderer and the timer callback
    /// index into it, so both depend on updateView having run first.
    /// </summary>
    private List<ProtoVO.PBRedemptionGood> redemptionGoodList;

    /// <summary>
    /// Tells petListRenderer to fill the whole row, not just the countdown text; it is true only
    /// while updateView sets numItems.
    /// </summary>
    private bool isUpdateListData;

    /// <summary>
    /// Non-null only while goods are listed; clearActivityTimer stops it and nulls it.
    /// </summary>
    private Zero.FixedTimer m_activityTimer;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui,window);
        m_mainWindow = this.getWindow<CollectionShopNewWindow>();
        m_window = getUiWindow<UI_CollectionShopNewWindow>();
        m_view = m_window.m_CollectionShopNewRanSomView;
        m_view.m_petList.itemRenderer = petListRenderer;
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckRedemptionPage>(EventID.COLLECTIONSHOP_RANSOM_UPDATE, updateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckRedemptionPage>(EventID.COLLECTIONSHOP_RANSOM_UPDATE, updateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    private void updateView(ProtoVO.AckRedemptionPage data)
    {
        if (redemptionGoodList == null)
        {
            redemptionGoodList = new List<ProtoVO.PBRedemptionGood>();
        }

        // Cleared before refilling, so a null page leaves an empty list and the view switches to
        // its empty state below.
        redemptionGoodList.Clear();
        if (data != null)
        {
            for (int i = 0; i < data.GoodList.Count; i++)
            {
                redemptionGoodList.Add(data.GoodList[i]);
            }
        }

        // Sorts by EndTime, latest first: goods ending at 300 and 100 are listed as 300, then 100.
        redemptionGoodList.Sort((a, b) =>
        {
            return b.EndTime.CompareTo(a.EndTime);
        });

        // Controller page 2 is used when there are goods and page 1 when the list is empty.
        m_view.m_isownCon.selectedIndex = redemptionGoodList.Count > 0 ? 2 : 1;

        // Setting numItems calls petListRenderer for the rows, so the flag is raised only around
        // that call; timer ticks then see it false and redraw only the time text.
        isUpdateListData = true;
        m_view.m_petList.numItems = redemptionGoodList.Count;
        isUpdateListData = false;

        if (redemptionGoodList.Count>0)
        {
            if (m_activityTimer == null)
            {
                // Created once; while it exists, later updates keep using the same timer.
                m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0,1f,actvityTimeDownCallBack);
            }
        }
        else
        {
            clearActivityTimer();
        }

        
    }

    private void actvityTimeDownCallBack(Zero.FixedTimer timer)
    {
        if (redemptionGoodList.Count > 0)
        {
            // Assigning numItems again makes the list call petListRenderer, which only updates
            // each row's remaining time here.
            m_view.m_petList.numItems = redemptionGoodList.Count;
            if (isUpdateListData)
            {
                isUpdateListData = false;
                return;
            }
        }
        else
        {
            // When the list is empty, the timer stops itself.
            clearActivityTimer();
        }
    }

    private void clearActivityTimer()
    {
        if (m_activityTimer != null)
        {
            m_activityTimer.Stop();
        }
        // Nulled even after Stop, so the next non-empty update creates a new timer.
        m_activityTimer = null;
    }

    private void petListRenderer(int index, GObject obj)
    {
        UI_collectionShopRansomItem petBtn = obj as UI_collectionShopRansomItem;

        ProtoVO.PBRedemptionGood redemptionGood = redemptionGoodList[index];

        // Remaining seconds are EndTime minus server time; for example, EndTime 10000 and
        // ServerTime 6275 give 3725 seconds.
        petBtn.m_timeText.text = Utils.TimeHourMinuteSec((int)(redemptionGood.EndTime - ZeroTimerManager.Ins.ServerTime));
        // On timer ticks the flag is false, so the row keeps what the last full render set and
        // only the time changes.
        if (!isUpdateListData)
        {
            return;
        }
        // Category 2 rows are filled from the Pet fields and category 3 rows from the Equip
        // fields; any other category gets only the cost and the click handlers.
        if (redemptionGood.Category == 2)
        {
            petBtn.m_itemTypeCon.selectedIndex =0;
            // Both the quality and the head icon come from the enemy base config entry for the
            // pet's config id.
            petBtn.m_itemIcon.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(redemptionGood.Pet.ConfigId).petQuality;
            petBtn.m_itemIcon.GetChild("itemIcon").icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(redemptionGood.Pet.ConfigId).icon_pethead);
            petBtn.m_name.text = redemptionGood.Pet.Name;
            petBtn.m_fight.SetVar("num", PetModel.Ins.returnPBPetFighting(redemptionGood.Pet)).FlushVars();
        }
        else if (redemptionGood.Category == 3)
        {
            petBtn.m_itemTypeCon.selectedIndex = 1;
            petBtn.m_itemIcon.GetController("qualityCon").selectedIndex = FGUIUtils.GetItemQualityCon(redemptionGood.Equip.ConfigId);
            FGUIUtils.ShowItemIconById(petBtn.m_itemIcon.GetChild("itemIcon") as GLoader, redemptionGood.Equip.ConfigId, IconType.PropItem);
            petBtn.m_name.text = FGUIUtils.GetItemName(redemptionGood.Equip.ConfigId, false);
            petBtn.m_fight.SetVar("num", redemptionGood.Equip.Score.ToString()).FlushVars();
        }
        // The redemption cost is shown as a coin icon for the cost's attribute key, with its
        // amount.
        petBtn.m_resourceItem.icon = FGUIUtils.GetCoinUrl(redemptionGood.GetBackCost.AttrKey);
        petBtn.m_resourceItem.title = redemptionGood.GetBackCost.AttrValue.ToString();

        // The good is stored on both clickable parts so each click handler can read it back from
        // the event sender.
        petBtn.m_itemIcon.data = redemptionGood;
        petBtn.m_itemIcon.onClick.Add(itemIconClick);

        petBtn.m_ransomItem.data = redemptionGood;
        petBtn.m_ransomItem.onClick.Add(ransomItemClick);
    }

    private void itemIconClick(EventContext obj)
    {
        // Reads back the good stored on the clicked object by petListRenderer.
        ProtoVO.PBRedemptionGood redemptionGood = (obj.sender as GObject).data as ProtoVO.PBRedemptionGood;
        if (redemptionGood.Category == 2)
        {
            //精灵
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(new List<PetData> { FGUIUtils.CreatePetData(redemptionGood.Pet) });
        }
        else if (redemptionGood.Category == 3)
        {
            //装备
            var itemData = FGUIUtils.CreateEquipItemData(redemptionGood.Equip);
            // No tip opens when no item data could be built for the equipment.
            if (itemData!=null)
            {
                TipsMgr.Ins.OpenPopup(itemData.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, itemData);
            }
        }
        
    }
    private void ransomItemClick(EventContext obj)
    {
        ProtoVO.PBRedemptionGood redemptionGood = (obj.sender as GObject).data as ProtoVO.PBRedemptionGood;
        // The request is sent only if the player confirms the notice.
        TipsMgr.Ins.OpenNoticeConfirmWindow(180052 , () =>
        {
            //回购
            ProxyMgr.Ins.storeProxy.ReqRedemptionGoods(redemptionGood.Id);
        });
    }

    public override void Close()
    {
        base.Close();
        // The timer is stopped here so it does not keep ticking after the view is closed.
        clearActivityTimer();
    }
}
