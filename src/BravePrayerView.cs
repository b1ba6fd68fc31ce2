/*
 * Drives a privilege page where the player picks an item for each of two slots on every pray
 * reward, saves those picks to the server, and shows the monthly card's countdown and purchase
 * button. Init loads card config 5 and the active pray list, fills rewardDic with unselected
 * pairs, requests the page data and wires the list and buttons. Server replies overwrite rewardDic
 * rows. Selection and red-dot events repaint the list through _RefreshView, which resets numItems
 * so _ItemRenderer redraws every row from rewardDic. Slot clicks open PrayerSelectWindow, and save
 * sends every row back.
 */
using FairyGUI;
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UI_Privilege;
using Zero;
using BrinoVex;

public class BravePrayerView : UIViewBase
{
    /// <summary>
    /// Fetched with id 5 in Init. Its id, prerogative, buy and privilege[0] drive the card lookups,
    /// the description, the price and the unlock check.
    /// </summary>
    private ConfigMonthlyCardVO _configMonthlyCardVO;
    private UI_BravePrayerView m_view;
    private PrivilegeActivityWindow m_mainWindow;
    /// <summary>
    /// Started at most once by _RefreshTime. It is set back to null whenever stopped, so a later
    /// refresh can start a new countdown.
    /// </summary>
    private FixedTimer _timer;
    /// <summary>
    /// A row's position in this list is also its rewardDic key and its render index.
    /// </summary>
    private List<ConfigPrayBraveVO> _configPrayBraveVOList = new List<ConfigPrayBraveVO>();
    // 每个奖励的两个位置所选的道具，key=奖励索引，value=道具id，0代表未选择
    private Dictionary<int, List<int>> rewardDic = new Dictionary<int, List<int>>();

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = getUiWindow<UI_BravePrayerView>();
        m_mainWindow = getWindow<PrivilegeActivityWindow>();
        _configMonthlyCardVO = HotSingleton<ConfigMonthlyCardMgr>.Ins.getVO(5);
        _configPrayBraveVOList = HotSingleton<ConfigPrayBraveMgr>.Ins.getActiveList();

        // Must run after the pray list is loaded, because rewardDic is sized from its count. The
        // renderer reads two entries per row, so each row needs them before any server reply
        // arrives.
        _InitData();

        m_view.m_des.text = FGUIUtils.FormatStringByLangID(_configMonthlyCardVO.prerogative);
        // The reply comes back through the ACTIVITY_Prayer_UPDATE event, handled by
        // _UpdateNetData.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPrayerPage(5); // 请求勇者祈愿的数据

        m_view.m_rewardItemList.itemRenderer = _ItemRenderer;
        m_view.m_buy.onClick.Add(_BuyPrayOnClick);
        m_view.m_save.onClick.Add(_ReqSavePrayerData);
        _RefreshTime();
    }

    void _InitData()
    {
        for (var i = 0; i < _configPrayBraveVOList.Count; i++)
        {
            // 一开始全部是未领取状态
            var list = new List<int>();
            // j takes the values 1 and 2, so each row gets exactly two zeros: one for the upper
            // slot and one for the lower slot.
            for (var j = 1; j < 3; j++)
            {
                list.Add(0);
            }

            rewardDic[i] = list;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<PrayerSelectData>(EventID.ACTIVITY_SELECT_Prayer_UPDATE, _UpdateData);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, _RefreshTime);
        EventDispatcher.AddEventListener<AckPrayPage>(EventID.ACTIVITY_Prayer_UPDATE, _UpdateNetData);
        EventDispatcher.AddEventListener<string, bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<PrayerSelectData>(EventID.ACTIVITY_SELECT_Prayer_UPDATE, _UpdateData);
        EventDispatcher.RemoveEventListener<AckPrayPage>(EventID.ACTIVITY_Prayer_UPDATE, _UpdateNetData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, _RefreshTime);
        EventDispatcher.RemoveEventListener<string, bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    private void _UpdateData(PrayerSelectData data)
    {
        _RefreshView();
    }

    void _RefreshTime()
    {
        // There are three outcomes. With card info and no timer, a one-second repeating countdown
        // starts. With card info, a running timer and LastTime <= 0, the timer stops. Otherwise
        // text 10047 is shown.
        var data = HotSingleton<ActivityModel>.Ins.getMonthlyCardInfoData(_configMonthlyCardVO.id);
        if (data != null)
        {
            if (_timer == null)
            {
                // The lambda keeps the data from this call, so later refreshes while the timer
                // runs do not change the EndTime it counts against.
                _timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, (timer) =>
                {
                    // For example, EndTime 1000 and ServerTime 940 leave 60, which TimeFormatLeft
                    // renders. Once the value goes negative, the timer stops itself and clears the
                    // field.
                    var time = data.EndTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
                    if (time >= 0)
                    {
                        m_view.m_endTime.SetVar("time", Utils.TimeFormatLeft(time)).FlushVars();
                    }
                    else
                    {
                        _timer.Stop();
                        _timer = null;
                        m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
                    }
                });
            }
            else if (data.LastTime <= 0)
            {
                _timer.Stop();
                _timer = null;
                m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
            }
        }
        else if (data == null && _timer != null)
        {
            // The card info is gone but a countdown is still running, so it is stopped before the
            // ended text is shown.
            _timer.Stop();
            _timer = null;
            m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
        }
        else
        {
            m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
        }
    }

    private void _UpdateNetData(AckPrayPage data)
    {
        // Replies for any other monthly card are ignored.
        if(data.MonthCardId!=_configMonthlyCardVO.id)return;
        // An empty PrayList keeps the current rewardDic, whether that is the initial zeros or
        // earlier picks. Otherwise rows are replaced by reply position, and the renderer later
        // reads entries [0] and [1] of each.
        if (data.PrayList.Count > 0)
        {
            // 修改rewardDic数据，网络数据
            for (var i = 0; i < data.PrayList.Count; i++)
            {
                var propList = new List<int>();
                foreach (var t in data.PrayList[i].PropId)
                {
                    propList.Add(t);
                }

                rewardDic[i] = propList;
            }
        }

        _RefreshView();
    }

    public void _RefreshView()
    {
        var configPayVO = HotSingleton<ConfigPayMgr>.Ins.getVO(_configMonthlyCardVO.buy);
        // The title is built in two steps. The yuan text comes first, then ConvertPayCoin rewrites
        // it using the dollar price.
        m_view.m_buy.title = "¥ " + configPayVO.rmb;
        m_view.m_buy.title = FGUIUtils.ConvertPayCoin(m_view.m_buy.title,configPayVO.dollar);
        // Setting numItems re-runs _ItemRenderer for every row. Every repaint of the rewards goes
        // through this line.
        m_view.m_rewardItemList.numItems = _configPrayBraveVOList.Count;
    }

    private void _ItemRenderer(int index, GObject obj)
    {
        var item = obj as UI_BravePrayerRewardItem;
        var dataUp = item.m_upItem;
        var dataDown = item.m_downItem;
        // A blank item is shown in both slots first. It is then overwritten below for any slot
        // that holds a pick.
        var configItemData = new CommonConfigItemData().Creation(0,0,0,0,0,false,false);
        // The selector shows 1 when the slot holds a nonzero item id and 0 when it is unpicked.
        dataUp.m_select.selectedIndex = rewardDic[index][0] == 0 ? 0 : 1;
        dataDown.m_select.selectedIndex = rewardDic[index][1] == 0 ? 0 : 1;
        var config = _configPrayBraveVOList[index];

        m_mainWindow.setItemData(dataUp.m_item, configItemData);
        m_mainWindow.setItemData(dataDown.m_item, configItemData);
        item.m_upItemTitle.text = FGUIUtils.FormatStringByLangID(10056);
        item.m_downItemTitle.text = FGUIUtils.FormatStringByLangID(10056);
        if (dataUp.m_select.selectedIndex != 0)
        {
            var item1 = new CommonConfigItemData().Creation(rewardDic[index][0], 0, 0, 0, 0, false, false);
            m_mainWindow.setItemData(dataUp.m_item, item1);
            item.m_upItemTitle.text = FGUIUtils.GetItemName(rewardDic[index][0]);
        }

        if (dataDown.m_select.selectedIndex != 0)
        {
            var item2 = new CommonConfigItemData().Creation(rewardDic[index][1], 0, 0, 0, 0, false, false);
            m_mainWindow.setItemData(dataDown.m_item, item2);
            item.m_downItemTitle.text = FGUIUtils.GetItemName(rewardDic[index][1]);
        }

        // The third argument names the slot, 1 for upper and 2 for lower. Both carry the row index
        // and the row's list from rewardDic.
        var upData = new PrayerSelectData(index, 1, 1, rewardDic[index]);
        var downData = new PrayerSelectData(index, 1, 2, rewardDic[index]);
        dataUp.data = upData;
        dataDown.data = downData;
        dataUp.onClick.Add(_OnClickItem);
        dataDown.onClick.Add(_OnClickItem);

        updateRedPoint(dataUp);
        updateRedPoint(dataDown);
    }

    private void _OnClickItem(EventContext context)
    {
        // While the card is locked, a tip is shown and the selector does not open.
        if (showTips())
        {
            return;
        }

        // The sender's data is the PrayerSelectData that _ItemRenderer attached to the slot.
        var pData = (PrayerSelectData) ((GObject) context.sender).data;
        Singleton<WindowManager>.Instance.Open<PrayerSelectWindow>(pData);
    }

    private bool showTips()
    {
        // Only the card's first privilege entry decides whether the feature is unlocked.
        if (!HotSingleton<ActivityModel>.Ins.IsMonthlyCardInfoUnLock(_configMonthlyCardVO.privilege[0]))
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(10046);
            return true;
        }

        return false;
    }

    private void _ReqSavePrayerData()
    {
        if(showTips())return;
        var dataList = new List<PBPrayInfo>();
        for (var i = 0; i < _configPrayBraveVOList.Count; i++)
        {
            var data = new PBPrayInfo();
            // The ConfigId sent is the row index plus 4, so row 0 goes as 4 and row 2 goes as 6.
            data.ConfigId = i + 4;
            data.PropId.AddRange(rewardDic[i]);
            dataList.Add(data);
        }

        // Sent under activity id 5, the same id used by ReqPrayerPage in Init.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPray(5, dataList);
    }

    private void _BuyPrayOnClick()
    {
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(_configMonthlyCardVO.buy);
    }

    public bool getRedPoint(int viewType)
    {
        // View types 1 to 4 each map to one red dot. Any other value yields false.
        switch (viewType)
        {
            case 1:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById((int) ConditionsRedDotType.BraveRewardPackage);
            case 2:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById((int) ConditionsRedDotType.BraveRewardThroughPack);
            case 3:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById((int) ConditionsRedDotType.BraveRewardElitePacck);
            case 4:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById((int) ConditionsRedDotType.BravePrayerReward);
            default:
                return false;
        }
    }

    private void updateRedPoint(UI_GiftRewardItem item)
    {
        // The flag comes from the main window's selected tab, so every slot in a render shares it.
        // The save button's red point follows the same value.
        var hasRed = getRedPoint(m_mainWindow.window.m_viewType.selectedIndex);
        item.m_ctrl_red.selectedIndex = hasRed ? 1 : 0;
        m_view.m_save.GetChild("redPoint").visible = hasRed;
    }

    private void refreshRedPoint(string redDotType, bool state)
    {
        // Only this red-dot path triggers a repaint. Every other path is ignored.
        if(redDotType == "activity/activity05/page02")
        {
            _RefreshView();
        }
    }
}
