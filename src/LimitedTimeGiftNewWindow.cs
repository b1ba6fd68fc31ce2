/*
 * Shows a tabbed window of limited-time gift packs drawn from two sources in the shared
 * ActivityModel: claim records keyed by gift id, and activity records whose Ext4 string parses to
 * a gift id. Showing the window requests gift data, and the ResAckLimitGift event then drives
 * UpdatePageList. That method rebuilds the ordered tab id list, re-renders the tabs and picks one.
 * It then maps the pack id to a controller page and passes the matching reward config to one of
 * two page views. Each rendered tab with a deadline runs a repeating timer; when a pack expires or
 * is fully claimed, it is removed from the model, and once no pack is left the window closes and
 * signals the entrance.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UI_Common;
using UnityEngine;
using Zero;
using BrinoVex;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_LimitedTimeGiftNew;

/// <summary>
/// Tab state is held in curr_pageList, pageIndex and the two current-record fields; every rebuild
/// rewrites them before SetCurr_itemList reads them.
/// </summary>
public class LimitedTimeGiftNewWindow : UIBaseViewMode
{
    private UI_LimitedTimeGiftNewWindow window;

    
    /// <summary>
    /// Reward config for the current activity tab, filled by SetCurr_itemList when the controller
    /// is on page 6.
    /// </summary>
    private ConfigTouchVIPGiftVO curr_itemList2;
    /// <summary>
    /// Reward config for the current activity tab when the controller is on page 4.
    /// </summary>
    private ConfigTouchGiftVO curr_itemList3;

    /// <summary>
    /// Pack configs keyed by gift id; a tab whose id is a key here takes its title from this table
    /// rather than from the two touch-gift config managers.
    /// </summary>
    private Dictionary<int, ConfigLimitGiftVO> tableData = new();

    /// <summary>
    /// Tab order as gift ids: list item i is rendered from curr_pageList[i], and SortCurr_pageList
    /// rebuilds it before each re-render.
    /// </summary>
    private List<int> curr_pageList = new();

    private List<ConfigLimitGiftRewardVO> curr_itemList = new List<ConfigLimitGiftRewardVO>(); // 当前礼包的奖励物品列表
    private LimitedTimePage1View page1View;
    private LimitedTimePage2View page2View;

    private PBLimitGiftInfo m_CurrNetData; // 当前的tab收集盒的数据

    /// <summary>
    /// Clamped back to 0 whenever it is not below curr_pageList.Count.
    /// </summary>
    private int pageIndex; // 当前选中的页

    private ActivityInfo m_CurrNeActivitytData; // 当前激活的tab收集盒的数据

    /// <summary>
    /// Compared with netActivityData.Count in UpdatePageList, where a drop means an activity pack
    /// ended; it is cleared only in OnDestroy.
    /// </summary>
    private int activityCount; // 开启的收集盒活动数量

    /// <summary>
    /// One repeating timer per rendered tab that has a deadline; StopPageTimers empties it before
    /// each re-render so timers from earlier renders stop updating list items.
    /// </summary>
    private List<FixedTimer> timerRemoveList = new List<FixedTimer>();

    /// <summary>
    /// 礼包领取信息
    /// </summary>
    private Dictionary<int, PBLimitGiftInfo> netData = new Dictionary<int, PBLimitGiftInfo>();

    /// <summary>
    /// 限时礼包领取信息
    /// </summary>
    private Dictionary<int, ActivityInfo> netActivityData = new Dictionary<int, ActivityInfo>();

    public override string name => "LimitedTimeGiftNewWindow";
    public override string Package => "UI_LimitedTimeGiftNew";
    public override List<string> DependPackageList => new List<string>(){"UI_Common","UI_Public"};

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        base.Init();

        InitUI();
    }

    public override void AddListener()
    {
        // The bool carried by ResAckLimitGift arrives as UpdatePageList's isFirst argument.
        EventDispatcher.AddEventListener<bool>(EventID.ResAckLimitGift, UpdatePageList);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<bool>(EventID.ResAckLimitGift, UpdatePageList);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // Tabs are not built here; they appear when the response raises ResAckLimitGift.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLimitGift();

        window.m_pageList.selectedIndex = 0;
    }

    public override void Close()
    {
        base.Close();

        // Each timer is stopped and its slot nulled before the list is emptied, so no countdown
        // keeps running after close.
        for (int i = 0; i < timerRemoveList.Count; i++)
        {
            timerRemoveList[i].Stop();
            timerRemoveList[i] = null;
        }

        timerRemoveList.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Zeroing the count keeps the next window from comparing against the count seen by this
        // one.
        activityCount = 0;
    }

    private void InitUI()
    {
        window = getUiWindow<UI_LimitedTimeGiftNewWindow>();
        tableData = HotSingleton<ConfigLimitGiftMgr>.Ins.getData();

        window.m_pageList.itemRenderer = PageListRenderer;
        curr_pageList.Clear();
        // SetCtrl_page never selects page 7, so the controller stays on it until a tab's pack id
        // is mapped to a page.
        window.m_ctrl_page.selectedIndex = 7;

        page1View = new LimitedTimePage1View();
        // Both page views get the window and this owner, and later receive reward data through
        // SetCurr_itemList.
        page1View.Init(window,this);
        page2View = new LimitedTimePage2View();
        page2View.Init(window,this);

        InitBtn();
    }

    private void InitBtn()
    {
        window.m_closeBtn2.onClick.Add(CloseWindow);
    }

    private void CloseWindow()
    {
        Singleton<WindowManager>.Instance.Close<LimitedTimeGiftNewWindow>();
    }

    /// <summary>
    /// Unlike Close, entries are only stopped, not nulled, before the list is cleared.
    /// </summary>
    private void StopPageTimers()
    {
        for (int i = 0; i < timerRemoveList.Count; i++)
        {
            timerRemoveList[i].Stop();
        }

        timerRemoveList.Clear();
    }


    /// <summary>
    /// The list calls this for each item index; the index is looked up in curr_pageList to get the
    /// pack id shown by that tab.
    /// </summary>
    private void PageListRenderer(int index, GObject obj)
    {
        UI_pageBtnPublic item = obj as UI_pageBtnPublic;
        // Hidden first so a recycled item keeps no red dot; only ids 10001 to 10004 register one.
        item.m_redPoint.visible = false;

        if (curr_pageList[index] == 10001) // 末日礼包, //1号红点
        {
            RegisterRedDot(1701, item.m_redPoint);
        }
        else if (curr_pageList[index] == 10002) // 基地礼包, //2号红点
        {
            RegisterRedDot(1702, item.m_redPoint);
        }
        else if (curr_pageList[index] == 10003) // 豪华礼包, //3号红点
        {
            RegisterRedDot(1703, item.m_redPoint);
        }
        else if (curr_pageList[index] == 10004) // 至尊礼包, //4号红点
        {
            RegisterRedDot(1704, item.m_redPoint);
        }

        // 防止出现数据不匹配的情况
        if (!netData.ContainsKey(curr_pageList[index]) && !HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(curr_pageList[index]))
        {
            return;
        }

        // Outside tableData the title comes from the VIP touch config, then the touch config; if
        // both have the id, the touch config's name is the one left.
        if (tableData.ContainsKey(curr_pageList[index])) // 1-4号礼包
        {
            item.title = FGUIUtils.GetStringByLangID(tableData[curr_pageList[index]].name);
        }
        else
        {
            ConfigTouchVIPGiftVO cfg = HotSingleton<ConfigTouchVIPGiftMgr>.Ins.getVO(curr_pageList[index]);
            if (cfg != null)
            {
                item.title = FGUIUtils.GetStringByLangID(cfg.name);
            }

            ConfigTouchGiftVO config = HotSingleton<ConfigTouchGiftMgr>.Ins.getVO(curr_pageList[index]);
            if (config != null)
            {
                item.title = FGUIUtils.GetStringByLangID(config.name);
            }
        }

        item.m_ctrl_Time.selectedIndex = 0;
        // EndTime is in milliseconds while ServerTime is in seconds, so each is converted with its
        // own DateTimeOffset factory before subtracting.
        if (netData.ContainsKey(curr_pageList[index]) && netData[curr_pageList[index]].EndTime > 0)
        {
            var endTimeData = DateTimeOffset.FromUnixTimeMilliseconds(netData[curr_pageList[index]].EndTime);
            var currTimeData = DateTimeOffset.FromUnixTimeSeconds(ZeroTimerManager.Ins.ServerTime);

            TimeSpan span = endTimeData - currTimeData;
            int totalSeconds = (int)span.TotalSeconds;

            TimeSpan span2 = DateTimeOffset.FromUnixTimeSeconds(HotSingleton<ActivityModel>.Ins.LimitedGiftCountdown) - currTimeData;
            int totalSeconds2 = (int)span2.TotalSeconds;

            // 剩余时间小于 下一个普通礼包开启时间
            if (totalSeconds < totalSeconds2)
            {
                HotSingleton<ActivityModel>.Ins.LimitedGiftCountdown = (int)(netData[curr_pageList[index]].EndTime / 1000);
            }

            // The callback captures this item and index; because curr_pageList can be rebuilt
            // while the timer lives, the index and id are checked again on every tick.
            FixedTimer fixedTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, (timer) =>
            {
                item.m_ctrl_Time.selectedIndex = 1;

                if (curr_pageList.Count == 0 || index >= curr_pageList.Count)
                {
                    return;
                }

                if (!netData.ContainsKey(curr_pageList[index]))
                {
                    return;
                }

                string str1 = FGUIUtils.FormatCountdown((int)(netData[curr_pageList[index]].EndTime / 1000), ZeroTimerManager.Ins.ServerTime);
                item.m_timeText.text = str1;

                var endTimeData1 = DateTimeOffset.FromUnixTimeMilliseconds(netData[curr_pageList[index]].EndTime);
                var currTimeData1 = DateTimeOffset.FromUnixTimeSeconds(ZeroTimerManager.Ins.ServerTime);
                TimeSpan span = endTimeData1 - currTimeData1;
                int totalSeconds = (int)span.TotalSeconds;
                // Seconds are truncated toward zero, so the tick on which the remaining time
                // truncates to 0 closes the pack.
                if (totalSeconds == 0)
                {
                    CloseGift(curr_pageList[index]);
                }
            });
            timerRemoveList.Add(fixedTimer);
        }

        // Activity packs count down through the model's NowRemainTime value rather than an
        // absolute end time.
        if (HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(curr_pageList[index]) && HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[index]].NowRemainTime > 0)
        {
            int left = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[index]].NowRemainTime;

            FixedTimer fixedTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, (timer) =>
            {
                item.m_ctrl_Time.selectedIndex = 1;

                if (curr_pageList.Count == 0 || index >= curr_pageList.Count)
                {
                    return;
                }

                if (!HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(curr_pageList[index]))
                {
                    return;
                }

                string str1 = FGUIUtils.FormatCountdown(HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[index]].NowRemainTime);
                item.m_timeText.text = str1;

                left = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[index]].NowRemainTime;
                // Here any remaining time of zero or less closes the pack.
                if (left <= 0)
                {
                    CloseGift(curr_pageList[index]);
                }
            });
            timerRemoveList.Add(fixedTimer);
        }

        // The renderer stores the list index in item.data, which PageOnClick reads back to find
        // the pack id.
        item.data = index;
        item.onClick.Add(PageOnClick);
    }

    /// <summary>
    /// 关闭礼包
    /// </summary>
    /// <param name="giftId"></param>
    private void CloseGift(int giftId)
    {
        // Removes the expired pack from the model's claim dictionary and list and from its
        // activity dictionary and list, rebuilds the tabs with isFirst true and shows two tips.
        if (HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo.ContainsKey(giftId))
        {
            Dictionary<int, PBLimitGiftInfo> tempDatePBLimiGift = HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo;
            tempDatePBLimiGift.Remove(giftId);
            HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo = tempDatePBLimiGift;

            int index = 0;
            // The claim list is searched by GiftId, and the first matching position is removed.
            for (int i = 0; i < HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.Count; i++)
            {
                if (HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo[i].GiftId == giftId)
                {
                    index = i;
                    break;
                }
            }
            HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.RemoveAt(index);
        }

        if (HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(giftId))
        {
            Dictionary<int, ActivityInfo> tempData = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo;
            tempData.Remove(giftId);
            HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo = tempData;

            int index = 0;
            for (int i = 0; i < HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count; i++)
            {
                int Ext4 = 0;
                // Activity list entries are matched by Ext4 parsed as an int; entries whose Ext4
                // does not parse are passed over.
                bool success = int.TryParse(HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[i].Ext4, out Ext4);
                
                if (success)
                {
                    if (Ext4 == giftId)
                    {
                        index = i;
                        break;
                    }
                }
            }
            HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.RemoveAt(index);
        }

        // isFirst true lets the rebuild move the selection to the chosen leading pack.
        UpdatePageList(true);

        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(851004);
        HotSingleton<TipsMgr>.Ins.ShowTips(HotSingleton<ConfigTipMgr>.Ins.getTips(38006), TipsViewType.WordTips);
    }

    private void PageOnClick(EventContext obj)
    {
        // item.data holds the index set by PageListRenderer.
        var index = (int)obj.sender.data;
        pageIndex = index;

        if (netData.ContainsKey(curr_pageList[index]))
        {
            m_CurrNetData = netData[curr_pageList[index]];
            SetCtrl_page(m_CurrNetData.GiftId);
        }

        // When an id is in both sources, this branch runs second, so the activity record decides
        // the page.
        if (HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(curr_pageList[index]))
        {
            m_CurrNeActivitytData = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[index]];
            SetCtrl_page(curr_pageList[index]);
        }

        SetCurr_itemList();
    }

    /// <summary>
    /// Maps ids 10001 to 10004 to pages 0 to 3, 30001 to 59999 to page 4 and anything above 60000
    /// to page 6. Example: 45000 selects page 4. Any other id, including exactly 30000 or 60000,
    /// leaves the controller unchanged.
    /// </summary>
    private void SetCtrl_page(int GiftId)
    {
        if (GiftId == 10001)
        {
            window.m_ctrl_page.selectedIndex = 0; // gift1Win1
            return;
        }

        if (GiftId == 10002)
        {
            window.m_ctrl_page.selectedIndex = 1; // gift1Win2
            return;
        }

        if (GiftId == 10003)
        {
            window.m_ctrl_page.selectedIndex = 2; // gift1Win3
            return;
        }

        if (GiftId == 10004)
        {
            window.m_ctrl_page.selectedIndex = 3; // gift1Win4
            return;
        }

        if (GiftId > 30000 && GiftId < 60000)
        {
            window.m_ctrl_page.selectedIndex = 4; // gift2Win1
            return;
        }

        if (GiftId > 60000)
        {
            window.m_ctrl_page.selectedIndex = 6; // gift2Win2
            return;
        }
    }

    // 设置奖励物品信息
    private void SetCurr_itemList()
    {
        // Pages 0 to 3 read the claim record; pages 4 and 6 read the activity record's Ext4. Any
        // other page, such as the initial 7, fills nothing.
        if (window.m_ctrl_page.selectedIndex == 0 || window.m_ctrl_page.selectedIndex == 1 ||
            window.m_ctrl_page.selectedIndex == 2 || window.m_ctrl_page.selectedIndex == 3)
        {
            curr_itemList = HotSingleton<ConfigLimitGiftRewardMgr>.Ins.GetDataByGitfId(m_CurrNetData.GiftId);
            page1View.SetCurr_itemList(curr_itemList, m_CurrNetData);
        }
        else if (window.m_ctrl_page.selectedIndex == 6)
        {
            int key = 0;
            bool success = int.TryParse(m_CurrNeActivitytData.Ext4, out key);
            if (success)
            {
                curr_itemList2 = HotSingleton<ConfigTouchVIPGiftMgr>.Ins.getVO(key);
                
                page2View.SetCurr_itemList(curr_itemList2, m_CurrNeActivitytData);
            }
        }
        else if (window.m_ctrl_page.selectedIndex == 4)
        {
            int key = 0;
            // The parse result is not checked here, so key stays 0 when Ext4 is not a number.
            int.TryParse(m_CurrNeActivitytData.Ext4, out key);

            curr_itemList3 = HotSingleton<ConfigTouchGiftMgr>.Ins.getVO(key);

            page2View.SetCurr_itemList2(curr_itemList3, m_CurrNeActivitytData);
        }
    }

    /// <summary>
    /// 更新tab页
    /// </summary>
    private void UpdatePageList2()
    {
        // With isFirst false, the current pageIndex is kept instead of jumping to the leading
        // pack.
        UpdatePageList(false);
    }

    /// <summary>
    /// 更新tab页
    /// </summary>
    private void UpdatePageList(bool isFirst)
    {
        netData = HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo;
        netActivityData = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo;
        bool view = false;
        // giftTime holds the first activity entry's StartTime and activityTime the first claim
        // record's TrigerTime, both in seconds, with int.MaxValue when the list is empty; view
        // true means the activity entry leads.
        long giftTime = int.MaxValue;
        long activityTime = int.MaxValue;

        if (HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count > 0)
        {
            giftTime = HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[0].StartTime / 1000;
            view = true;
        }

        PBLimitGiftInfo pbLimitGift = null;
        if (HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.Count > 0)
        {
            // 将解锁时间转为秒
            pbLimitGift = HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo[0];
            activityTime = pbLimitGift.TrigerTime / 1000;
            view = false;
        }

        if (HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count > 0 && HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.Count > 0)
        {
            // If the activity entry started before the claim record was triggered, the claim
            // record is chosen; on equal or later times the activity entry is. Example: activity
            // 1000 s and claim 2000 s give view false.
            if (giftTime < activityTime)
            {
                view = false;
            }
            else
            {
                view = true;
            }
        }

        // Ids are ordered and old timers stopped before numItems is set, because setting numItems
        // makes the list call PageListRenderer, which starts fresh timers.
        SortCurr_pageList();
        StopPageTimers();

        // The item count is the sum of both sources.
        window.m_pageList.numItems = netData.Count + netActivityData.Count;

        int key2 = 0;
        if (view)
        {
            if (HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count > 0)
            {
                m_CurrNeActivitytData = HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[0];
            }
            else
            {
                m_CurrNeActivitytData = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo[curr_pageList[pageIndex]];
            }

            int key = 0;
            // key2 keeps the chosen pack id so the matching tab position can be found below.
            bool success = int.TryParse(m_CurrNeActivitytData.Ext4, out key);
            if (success)
            {
                SetCtrl_page(key);
                key2 = key;
            }
        }
        else
        {
            // Only a first-time rebuild jumps to the first claim record; otherwise the tab at
            // pageIndex is kept if it is a claim record.
            if (pbLimitGift != null & isFirst)
            {
                m_CurrNetData = pbLimitGift;
                SetCtrl_page(pbLimitGift.GiftId);
                key2 = pbLimitGift.GiftId;
            }
            else
            {
                if (curr_pageList.Count > 0)// 显示第一个
                {
                    if (curr_pageList.Count <= pageIndex) // 防止溢出
                    {
                        pageIndex = 0;
                    }

                    if (netData.ContainsKey(curr_pageList[pageIndex]))
                    {
                        m_CurrNetData = netData[curr_pageList[pageIndex]];
                    }
                    else
                    {
                        m_CurrNetData = netData[curr_pageList[0]];
                    }

                    SetCtrl_page(m_CurrNetData.GiftId);
                    key2 = m_CurrNetData.GiftId;
                }
            }
        }
        if (curr_pageList.Count <= pageIndex) // 防止溢出
        {
            pageIndex = 0;
        }
        else
        {
            // On a first-time rebuild, pageIndex moves to the last position holding key2; if key2
            // is 0 or absent, it is left as is.
            if (isFirst)
            {
                for (int i = 0; i < curr_pageList.Count; i++)
                {
                    if (curr_pageList[i] == key2)
                    {
                        pageIndex = i;
                    }
                }
            }
        }

        if (window.m_pageList.numItems > 0)
        {
            // Raising the click runs PageOnClick, which sets the current records and fills the
            // reward view; SetCurr_itemList then runs once more.
            window.m_pageList.GetChildAt(pageIndex).onClick.Call();
        }

        SetCurr_itemList();

        // view2 is reset for each pack and turns false at that pack's first reward with State
        // below 5. tempCount therefore ends at the last fully claimed pack visited.
        bool view2 = true;
        int tempCount = 0;
        foreach (var limitGift in netData)
        {
            view2 = true;
            foreach (var rewardItem in limitGift.Value.RewardList)
            {
                if (rewardItem.State < 5)
                {
                    view2 = false;
                    break;
                }
            }

            if (view2)
            {
                tempCount = limitGift.Value.GiftId;
            }
        }
        // Ends true when there are no claim records or at least one pack is fully claimed.
        view2 = netData.Count == 0 || tempCount != 0;

        // A drop in the number of activity packs since the last update (to none as well) is taken
        // as one having ended, which leads to the close path, as does a fully claimed pack. The
        // count is then stored for the next comparison.
        if (netActivityData.Count > 0 || activityCount > 0)
        {
            // Example: activityCount 2 and now 1 activity pack gives view2 true, so
            // CloseDataHandle runs even when tempCount is 0.
            if (activityCount > netActivityData.Count)
            {
                view2 = true;
            }
            else
            {
                view2 = tempCount != 0;
            }

            activityCount = netActivityData.Count;
        }

        if (view2)
        {
            CloseDataHandle(tempCount);
        }
        else
        {
            // When nothing is to close, the entrance is signalled open with true.
            EventID.OpenOrCloseEntrance.gameEventNotifyAll(true);
        }
    }

    /// <summary>
    /// Same removal as CloseGift, except that the claim-list search keeps the last match, and it
    /// ends in ClosePageList instead of a full rebuild.
    /// </summary>
    private void CloseDataHandle(int closeGiftID)
    {
        if (HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo.ContainsKey(closeGiftID))
        {
            Dictionary<int, PBLimitGiftInfo> tempDatePBLimiGift = HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo;
            tempDatePBLimiGift.Remove(closeGiftID);
            HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo = tempDatePBLimiGift;

            int index = 0;
            for (int i = 0; i < HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.Count; i++)
            {
                if (HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo[i].GiftId == closeGiftID)
                {
                    index = i;
                }
            }

            HotSingleton<ActivityModel>.Ins.List_PBLimitGiftInfo.RemoveAt(index);
        }

        if (HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.ContainsKey(closeGiftID))
        {
            Dictionary<int, ActivityInfo> tempData = HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo;
            tempData.Remove(closeGiftID);
            HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo = tempData;

            int index = 0;
            for (int i = 0; i < HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count; i++)
            {
                int Ext4 = 0;
                bool success = int.TryParse(HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[i].Ext4, out Ext4);
                
                if (success)
                {
                    if (Ext4 == closeGiftID)
                    {
                        index = i;
                        break;
                    }
                }
            }
            HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.RemoveAt(index);
        }

        ClosePageList();

        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(851004);
        HotSingleton<TipsMgr>.Ins.ShowTips(HotSingleton<ConfigTipMgr>.Ins.getTips(38006), TipsViewType.WordTips);
    }

    private void ClosePageList()
    {
        netData = HotSingleton<ActivityModel>.Ins.Dic_PBLimitGiftInfo;

        // With both sources empty the window closes and the entrance is signalled with false, and
        // no tab work follows.
        if (netData.Count == 0 && HotSingleton<ActivityModel>.Ins.Dic_LimitGiftActivityInfo.Count == 0)
        {
            Singleton<WindowManager>.Instance.Close<LimitedTimeGiftNewWindow>();
            EventID.OpenOrCloseEntrance.gameEventNotifyAll(false);
            return;
        }

        PBLimitGiftInfo PBLimitGiftInfo = null;
        // Takes the first entry in the dictionary's enumeration order.
        foreach (var limitGift in netData)
        {
            PBLimitGiftInfo = limitGift.Value;
            break;
        }

        m_CurrNetData = PBLimitGiftInfo; // 第一次的tab收集盒的数据

        if (HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count > 0)
        {
            // The first activity entry becomes current, or null when there is none.
            m_CurrNeActivitytData = HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[0];
        }
        else
        {
            m_CurrNeActivitytData = null;
        }

        SortCurr_pageList();
        StopPageTimers();

        window.m_pageList.numItems = netData.Count + netActivityData.Count;

        // Only a claim record sets the controller page here; with none, the page stays as it was.
        if (PBLimitGiftInfo != null)
        {
            SetCtrl_page(PBLimitGiftInfo.GiftId);
        }

        SetCurr_itemList();
    }

    /// <summary>
    /// Builds tab ids: claim ids in dictionary order, then each activity id whose Ext4 parses,
    /// inserted before the first claim id with a TrigerTime earlier than its StartTime, otherwise
    /// appended.
    /// </summary>
    private void SortCurr_pageList()
    {
        curr_pageList.Clear();

        foreach (var limitGift in netData)
        {
            curr_pageList.Add(limitGift.Key);
        }

        for (int i = 0; i < HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo.Count; i++)
        {
            int key = 0;
            bool success = int.TryParse(HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[i].Ext4, out key);
            
            if (success)
            {
                // Example: claim ids A (trigger 100) and B (trigger 300) and an activity starting
                // at 200 give index 0, so the list becomes X, A, B. Inserted activity ids are not
                // in netData and are passed over.
                int index = -1;
                if (netData.Count > 0)
                {
                    for (int j = 0; j < curr_pageList.Count; j++)
                    {
                        if (netData.ContainsKey(curr_pageList[j]))
                        {
                            if (HotSingleton<ActivityModel>.Ins.List_LimitGiftActivityInfo[i].StartTime > netData[curr_pageList[j]].TrigerTime)
                            {
                                index = j;
                                break;
                            }
                        }
                    }
                }

                if (index >= 0)
                {
                    curr_pageList.Insert(index, key);
                }
                else
                {
                    curr_pageList.Add(key);
                }
            }
        }

        // Second pass: a running maximum of start or trigger times is kept, with a claim record's
        // trigger overriding an activity start for the same id.
        if (curr_pageList.Count > 0)
        {
            List<int> temp = new List<int>();

            long tempTime = 0;
            temp.Add(curr_pageList[0]);

            if (netActivityData.ContainsKey(curr_pageList[0]))
            {
                tempTime = (int)netActivityData[curr_pageList[0]].StartTime;
            }

            if (netData.ContainsKey(curr_pageList[0]))
            {
                tempTime = (int)netData[curr_pageList[0]].TrigerTime;
            }

            // Once a later time has raised the maximum, tempBool stays true, and each following id
            // is inserted at i - 1 instead of appended. Example: times 5, 3, 8, 6 for a, b, c, d
            // give a, b, then a, c, b, then a, c, d, b.
            bool tempBool = false;
            for (int i = 1; i < curr_pageList.Count; i++)
            {
                if (netActivityData.ContainsKey(curr_pageList[i]))
                {
                    if (tempTime < (int)netActivityData[curr_pageList[i]].StartTime)
                    {
                        tempTime = (int)netActivityData[curr_pageList[i]].StartTime;
                        tempBool = true;
                    }
                }

                if (netData.ContainsKey(curr_pageList[i]))
                {
                    if (tempTime < (int)netData[curr_pageList[i]].TrigerTime)
                    {
                        tempTime = (int)netData[curr_pageList[i]].TrigerTime;
                        tempBool = true;
                    }
                }

                if (tempBool)
                {
                    temp.Insert(i - 1, curr_pageList[i]);
                }
                else
                {
                    temp.Add(curr_pageList[i]);
                }
            }

            // The reordered list holds the same ids in a new order and replaces the one built
            // above.
            curr_pageList = temp;
        }
    }
}
