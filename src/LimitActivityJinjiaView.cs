/*
 * Drives a limited-time shop page that shows a list of goods with prices, bought state and a
 * countdown to the shop's end. Show requests the shop data; the reply comes back through
 * ACTIVITY_PANNICBUYINGSHOP_UPDATE to UpdateView. UpdateView copies and sorts the entries, resizes
 * the list so the renderer fills each row, updates the activity time text and restarts a
 * one-second countdown timer. A buy button shows a confirmation and then requests the purchase by
 * shelf id.
 */
using System;
using FairyGUI;
using BrinoVex;
using ProtoVO;
using System.Collections.Generic;
using Zero;
using UnityEngine;
using ILGame;

/// <summary>
/// 限时活动精甲席位界面
/// </summary>
public class LimitActivityJinjiaView : UIViewBase
{
    private UI_LimitActivity.UI_LimitActivityWindow m_window;

    /// <summary>
    /// Sorted copy of the shop entries; the row renderer indexes into it by row position.
    /// </summary>
    private List<PBPanicBuyingShopInfo> goodsInfos = new List<PBPanicBuyingShopInfo>();
    private UI_LimitActivity.UI_LimitActivityJijiaView limitActivityJinjaView;
    private LimitActivityWindow m_LimitActivityWindow;
    private ActivityInfo activityInfo;

    /// <summary>
    /// Last shop reply; until it arrives the renderer leaves rows untouched.
    /// </summary>
    private ProtoVO.AckPanicBuyingShop m_pbData;
    /// <summary>
    /// Countdown timer; UpdateView stops it and replaces it on every reply.
    /// </summary>
    private FixedTimer timer;


    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        limitActivityJinjaView = m_window.m_LimitActivityJijiaLocalView;

        limitActivityJinjaView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;

        limitActivityJinjaView.m_btn_help.onClick.Add(() => { TipsMgr.Ins.OpenPopup(88, PopupViewType.HelpTips,TipsType.NormalItem); });
    }



    /// <summary>
    /// //刷新区域奖励列表
    /// </summary>
    void quotaGiftListRenderer(int index, GObject obj)
    {
        UI_LimitActivity.UI_jijiaButton gift = obj as UI_LimitActivity.UI_jijiaButton;
        if (m_pbData != null)
        {
            // Row index maps directly to the sorted goodsInfos entry, so the list's numItems must
            // equal goodsInfos.Count.
            var info = goodsInfos[index];
            var limitData = ConfigPanicBuyingLibraryMgr.Ins.getVO(info.GoodsId);
            // Only the first reward entry is shown: [0] is used as the item id and [1] and [2] go
            // into the item data.
            var itemID = limitData.reward[0][0];
            var itemVO = ConfigItemMgr.Ins.getVO(itemID);

            CommonConfigItemData itemData = new CommonConfigItemData();
            itemData.Creation(limitData.reward[0][0], 0, limitData.reward[0][1], 0, limitData.reward[0][2]);
            m_LimitActivityWindow.setItemData(gift.m_item, itemData);
            // The button carries its shop entry so the shared click handler knows which shelf was
            // pressed.
            gift.m_getButton.data = info;
            gift.m_getButton.onClick.Add(getButtonClick);
            gift.m_txt_num.SetVar("num", $"{limitData.Quantity}").FlushVars();
            gift.m_txt_name.text = FGUIUtils.GetStringByLangID(itemVO.name, true);
            gift.m_getButton.m_coin.url = FGUIUtils.GetCoinUrl(limitData.currency);
            gift.m_getButton.title = $"{limitData.price}";
            // Status page 1 marks the entry as already bought.
            gift.m_ctrl_stutas.selectedIndex = info.IsBuy ? 1 : 0;
        }
    }

    void getButtonClick(EventContext obj)
    {
        var info = (PBPanicBuyingShopInfo)(obj.sender as GButton).data;
        var id = info.ShelfId;
        var limitData = ConfigPanicBuyingLibraryMgr.Ins.getVO(info.GoodsId);

        // The purchase request goes out only when the confirmation is accepted; the item's
        // Quantity is passed as an extra argument to the notice.
        TipsMgr.Ins.OpenNoticeConfirmWindow(180060, () =>
        {
            ProxyMgr.Ins.activityProxy.ReqPanicBuying(id);
        }, null , limitData.Quantity);
    }

    public void UpdateView(ProtoVO.AckPanicBuyingShop pbData)
    {
        m_pbData = pbData;
        goodsInfos.Clear();
        for (int i = 0; i < m_pbData.ShopInfo.Count; i++)
        {
            goodsInfos.Add(m_pbData.ShopInfo[i]);
        }

        // Lists with zero or one entry need no sorting.
        if (goodsInfos.Count > 1)
        {
            goodsInfos.Sort((a, b) =>
            {
                // Subtraction sorts by ascending ShelfId; for shelves 3 and 1 the result is 2, so
                // shelf 1 comes first.
                return a.ShelfId - b.ShelfId;
            });
        }

        // Setting numItems makes the list call quotaGiftListRenderer for every row.
        limitActivityJinjaView.m_quotaGiftList.numItems = goodsInfos.Count;
        UpdateTimeText();

        int updateTime = ZeroTimerManager.Ins.ServerTime;

        // The previous countdown is stopped first so only one timer writes the end-time text.
        if(timer!=null)
        {
            timer.Stop();
            timer = null;
        }

        timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, (tr)=> {
            int currentServerTime = ZeroTimerManager.Ins.ServerTime;
            int passTime = currentServerTime - updateTime;
            // EndTime is in milliseconds and ServerTime in seconds; for example, EndTime 5,000,000
            // gives 5000, and at server time 4940 the text shows 60 seconds.
            int timeLast = (int)(m_pbData.EndTime / 1000 - ZeroTimerManager.Ins.ServerTime);
            // After the end the countdown stays at 0 instead of going negative.
            timeLast = timeLast <= 0 ? 0 : timeLast;
            limitActivityJinjaView.m_txt_endtime.SetVar("time", Utils.TimeHourMinuteSec(timeLast, false)??"").FlushVars();
        });
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<ProtoVO.AckPanicBuyingShop>(EventID.ACTIVITY_PANNICBUYINGSHOP_UPDATE, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<ProtoVO.AckPanicBuyingShop> (EventID.ACTIVITY_PANNICBUYINGSHOP_UPDATE, UpdateView);
    }

    void UpdateTimeText()
    {
        // Nothing is updated while the page is not open.
        if (isOpen==false)
        {
            return;
        }
        
        activityInfo = ActivityModel.Ins.GetActivityById(54);
        if (activityInfo==null)
        {
            return;
        }

        if (activityInfo != null)
        {
            limitActivityJinjaView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
        }
    }


    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.activityProxy.ReqPanicBuyingShop();
    }

    public override void Close()
    {
        base.Close();
    }

}
