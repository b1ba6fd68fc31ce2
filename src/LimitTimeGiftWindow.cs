/*
 * Shows a limited-time gift activity. Show takes an ActivityType, and RefreshView looks that
 * activity up in ActivityModel and fills the reward list, the price button and the countdown text.
 * If no such activity exists, RefreshView closes the window instead. RefreshView also runs on
 * every ACTIVITY_COMMON_UPDATE event between AddListener and RemoveListener. A repeating timer
 * started on the first refresh rewrites the countdown on each tick until Close stops it, and the
 * buy button sends the activity's Ext3 as a recharge id.
 */
using ILGame;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using UI_Public;
using UI_LimitTimeGift;
using System.Collections.Generic;

public class LimitTimeGiftWindow :UIBaseViewMode
{
    public override string name => "LimitTimeGiftWindow";
    public override string Package => UI_LimitTimeGift.UI_LimitTimeGiftBinder.PACKAGE_NAME;
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    public override List<string> DependPackageList { get { var depends = new List<string>(); depends.Add(UI_Public.UI_PublicBinder.PACKAGE_NAME); return depends; } }
    /// <summary>
    /// Generated view set in Init; every other member assumes Init has already run.
    /// </summary>
    private UI_LimitTimeGiftWindow window;
    private ActivityType m_activityType;
    private ActivityInfo m_activityInfo;
    /// <summary>
    /// Countdown timer; null means none is running, which lets RefreshView start at most one per
    /// opening.
    /// </summary>
    private Zero.FixedTimer m_timer;
    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_LimitTimeGiftWindow>();
        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, new System.Action(RefreshView));
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, new System.Action(RefreshView));
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without an argument the previous m_activityType is kept and no refresh happens here;
        // data[0] must be an ActivityType or the cast throws.
        if (data != null && data.Length > 0)
        {
            m_activityType = (ActivityType)data[0];
            // Page 0 of the GiftBag controller for LimitGift, page 1 for any other type.
            window.m_GiftBag.selectedIndex = m_activityType == ActivityType.LimitGift ? 0 : 1;
            RefreshView();
        }
    }
    private void initView()
    {
        window.m_CloseButton.onClick.Add(onClickCloseBtn);
        window.m_giftList.itemRenderer = this.itemListRenderer;
        // In a virtual list itemListRenderer runs only for cells in view, so it reads RewardList
        // by index each time instead of building every item up front.
        window.m_giftList.SetVirtual();
        window.m_goBtn.onClick.Add(onClickRechargeBtn);
    }

    public void RefreshView()
    {
        m_activityInfo = HotSingleton<ILGame.ActivityModel>.Ins.GetActivityByType(m_activityType);
        if (m_activityInfo != null)
        {
            // Setting numItems makes the list render its visible cells, which read m_activityInfo,
            // so the field must be assigned before this line.
            window.m_giftList.numItems = m_activityInfo.RewardList.Count;
            window.m_goBtn.GetTextField().SetVar("price", m_activityInfo.Ext2).FlushVars();
            //根据抖音限制：抖音支付根据马甲包不同显示价格不同的支付货币
            FGUIUtils.ConvertPayCoin(window.m_goBtn.GetTextField(), m_activityInfo.Ext2);
            //抖音IOS支付特殊显示
            if (HotSingleton<ILGame.ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                window.m_goBtn.GetController("ctrl_price_type").selectedIndex = 1;
                // Ext2 must be an integer string or int.Parse throws; this label shows ten times
                // the price, e.g. Ext2 "6" gives "60".
                window.m_goBtn.GetChild("txt_price_tk").asTextField.SetVar("price", (int.Parse(m_activityInfo.Ext2) * 10).ToString() ?? "").FlushVars();
            }
            else {
                window.m_goBtn.GetController("ctrl_price_type").selectedIndex = 0;
            }

            window.m_soucePrice.visible = false;
            window.m_time.SetVar("time", Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime)).FlushVars();
            // RefreshView runs on every update event, so the timer is started only once;
            // clearTimer in Close nulls it so the next opening starts a new one.
            if (m_timer == null)
            {
                m_timer = HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(m_activityInfo.NowRemainTime, 1, TimeDownCallBack);
            }
        }
        else
        {
            // No activity of this type exists, so the window closes itself.
            onClickCloseBtn();
        }
    }

    private void itemListRenderer(int index,GObject cell)
    {
        var data = m_activityInfo.RewardList[index];
        UI_GiftItem giftItem = cell as UI_GiftItem;
        var item1 =giftItem.m_item as UI_PublicItem;
        Item item = FGUIUtils.CreateItemData(data.ConfigId, data.Count, data.Bind);
        FGUIUtils.SetPublicItem(item1, item);
        giftItem.m_giftName.text = item.ItemName;
        // The config id is stored on the cell so onClickItem can read it back as an int.
        item1.data = data.ConfigId;
        item1.onClick.Add(this.onClickItem);
    }
    private void onClickItem(EventContext context)
    {
        int itemID = (int)(context.sender as UI_PublicItem).data;
        // context.data is passed through to the tips panel together with the item id.
        HotSingleton<ILGame.ItemTipsMgr>.Ins.ShowItemTipPanel(itemID, ILGame.TipsType.NormalItem, context.data);
    }

    private void TimeDownCallBack(FixedTimer timer)
    {
        if (m_activityInfo != null)
        {
            // Reads NowRemainTime again on each tick rather than counting down locally.
            window.m_time.SetVar("time", Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime)).FlushVars();
        }
    }

    //充值
    private void onClickRechargeBtn()
    {
        // Ext3 must parse as an int, and m_activityInfo must already have been set by a refresh.
        int RechargeId = int.Parse(m_activityInfo.Ext3);
        HotSingleton<ILGame.HttpNetworkMgr>.Ins.httpRecharge(RechargeId);
    }
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<LimitTimeGiftWindow>();
    }

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
        // Stops the countdown and clears the field so a reopened window starts a fresh timer.
        clearTimer();
    }
}
