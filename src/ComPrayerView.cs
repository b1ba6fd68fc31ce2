/*
 * Shows a three-page prayer reward picker, one page per monthly-card config (ids 6, 7 and 8,
 * chosen by the m_treasure tab index), and keeps each page's slot choices in its own dictionary.
 * Init fills those dictionaries with zero slots and requests the server page. Server replies
 * arrive in _UpdateNetData, which replaces that page's dictionary and redraws it; edits made in
 * the selection window come back through _UpdateData. Clicking a slot opens PrayerSelectWindow
 * with that row's list, and save sends every row of the current page. One shared _timer counts
 * down the current card's remaining time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Spine.Unity;
using FairyGUI;
using ILGame;
using UI_Privilege;
using FairyGUI.Utils;
using UniRx;
using Spine;
using BrinoVex;
using Zero;
using ProtoVO;
using Event = Spine.Event;

public class ComPrayerView : UIViewBase
{
    /// <summary>
    /// Each page maps a row index (0 and 1 here, 0 to 2 in rewardDic2, only 0 in rewardDic3) to a
    /// list of three item ids, where 0 means an empty slot.
    /// </summary>
    private Dictionary<int, List<int>> rewardDic1 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> rewardDic2 = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> rewardDic3 = new Dictionary<int, List<int>>();

    private UI_ComPrayerView m_view;
    private PrivilegeActivityWindow m_mainWindow;
    private ConfigMonthlyCardVO _configMonthlyCardVO;
    /// <summary>
    /// Null while no countdown runs; the tick handler sets it back to null when the time runs out.
    /// </summary>
    private FixedTimer _timer; //计时器

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = getUiWindow<UI_ComPrayerView>();
        m_mainWindow = getWindow<PrivilegeActivityWindow>();
        // Fills the three dictionaries before anything reads them, because the refresh methods
        // index their rows directly.
        _InitData();
        
        // Config 6 is the first page, matching the tab index 0 set below.
        _configMonthlyCardVO = HotSingleton<ConfigMonthlyCardMgr>.Ins.getVO(6);
        ConfigPayVO confiePayVo = HotSingleton<ConfigPayMgr>.Ins.getVO(_configMonthlyCardVO.buy);
        // The title starts as "¥ " plus the RMB price, and ConvertPayCoin's result, given the
        // dollar price, becomes the final title.
        m_view.m_buy.title = "¥ " + confiePayVo.rmb;
        m_view.m_buy.title = FGUIUtils.ConvertPayCoin(m_view.m_buy.title, confiePayVo.dollar);
        m_view.m_des.text = FGUIUtils.FormatStringByLangID(_configMonthlyCardVO.prerogative);
        // The page's saved picks are applied in _UpdateNetData, which drops replies for any card
        // other than _configMonthlyCardVO.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPrayerPage(6);
        // Must come after _configMonthlyCardVO is set, since the countdown reads its id.
        _RefreshTime();
        m_view.m_treasure.onChanged.Add(_SwitchPages);
        m_view.m_treasure.selectedIndex = 0;
        m_view.m_save.onClick.Add(_ReqPrayerData);
        m_view.m_buy.onClick.Add(_BuyPrayOnClick);
    }

    private void _SwitchPages()
    {
        // Tab index 0, 1 or 2 maps to card config 6, 7 or 8; for example, tab 2 loads config 8.
        _configMonthlyCardVO = HotSingleton<ConfigMonthlyCardMgr>.Ins.getVO(6 + m_view.m_treasure.selectedIndex);
        ConfigPayVO config = HotSingleton<ConfigPayMgr>.Ins.getVO(_configMonthlyCardVO.buy);
        m_view.m_buy.title = "¥ " + config.rmb;
        m_view.m_buy.title = FGUIUtils.ConvertPayCoin(m_view.m_buy.title, config.dollar);
        m_view.m_des.text = FGUIUtils.FormatStringByLangID(_configMonthlyCardVO.prerogative);
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPrayerPage(6 + m_view.m_treasure.selectedIndex);
        // Redraws from the cached dictionary at once, so the page shows the last known picks until
        // server data replaces them.
        if (m_view.m_treasure.selectedIndex == 0)
        {
            _RefreshCom1();
        }
        else if (m_view.m_treasure.selectedIndex == 1)
        {
            _RefreshCom2();
        }
        else
        {
            _RefreshCom3();
        }

        // Rebinds the countdown to the newly selected card.
        _RefreshTime();
    }

    private void _InitData()
    {
        // Page 1 has two rows of three empty slots, page 2 has three rows, and page 3 has a single
        // row.
        for (int i = 0; i < 2; i++)
        {
            List<int> chooseList = new List<int>();
            for (int x = 0; x < 3; x++)
            {
                chooseList.Add(0);
            }

            rewardDic1[i] = chooseList;
        }

        for (int i = 0; i < 3; i++)
        {
            List<int> chooseList = new List<int>();
            for (int x = 0; x < 3; x++)
            {
                chooseList.Add(0);
            }

            rewardDic2[i] = chooseList;
        }

        List<int> chooseList3 = new List<int>();
        for (int x = 0; x < 3; x++)
        {
            chooseList3.Add(0);
        }

        rewardDic3[0] = chooseList3;

        // Draws page 1, which is the default tab.
        _RefreshCom1();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    /// <summary>
    /// Every listener added here must be removed with the same event id and handler in
    /// RemoveListener.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<PrayerSelectData>(EventID.ACTIVITY_SELECT_Prayer_UPDATE, _UpdateData);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, _RefreshTime);
        EventDispatcher.AddEventListener<AckPrayPage>(EventID.ACTIVITY_Prayer_UPDATE, _UpdateNetData);

        // Red-dot changes for the prayer pages reload the current page through refreshRedPoint.
        EventDispatcher.AddEventListener<string, bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<PrayerSelectData>(EventID.ACTIVITY_SELECT_Prayer_UPDATE, _UpdateData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, _RefreshTime);
        EventDispatcher.RemoveEventListener<AckPrayPage>(EventID.ACTIVITY_Prayer_UPDATE, _UpdateNetData);

        EventDispatcher.RemoveEventListener<string, bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    /// <summary>
    /// Picks one of three outcomes for the current card: a live countdown, a stopped timer when the
    /// card is no longer listed, or the fixed text 10047.
    /// </summary>
    private void _RefreshTime()
    {
        MonthlyCardInfo cardInfo = HotSingleton<ActivityModel>.Ins.getMonthlyCardInfoData(_configMonthlyCardVO.id);
        // The ConfigId check makes sure the record belongs to the card on the current page.
        if (cardInfo != null && cardInfo.ConfigId == _configMonthlyCardVO.id)
        {
            if (cardInfo.LastTime > 0)
            {
                //倒计时显示时间戳
                int endTime = cardInfo.EndTime -
                              HotSingleton<ZeroTimerManager>.Ins.ServerTime; //结束时间-到现在时间=剩下时间
                // Paints a day-formatted value at once, before the first timer tick replaces it
                // with TimeFormatLeft.
                m_view.m_endTime.SetVar("time", Utils.TimeFormat(endTime, Utils.TimeFormatFlags.Day)).FlushVars();
                if (_timer == null)
                {
                    // The lambda captures this cardInfo, so when an existing timer is reused, the
                    // else branch swaps in a handler that reads the new record.
                    _timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, (_) =>
                    {
                        //设置定时器
                        int time = cardInfo.EndTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
                        // When the remaining time goes negative, the timer stops itself, clears
                        // _timer, and shows text 10047.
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
                else
                {
                    // Clearing the old listeners leaves only the handler for the current cardInfo,
                    // so two cards never write the label on the same tick.
                    _timer.ClearEventListeners();
                    _timer.onTriggered += _ =>
                    {
                        //设置定时器
                        int time = cardInfo.EndTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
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
                    };
                }
            }
            else
            {
                // A card with no remaining time stops any countdown still running.
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer = null;
                }
                m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
            }
            return;
        }

        // The card's record is gone, so the timer is stopped and released.
        if (cardInfo == null && _timer != null) //删除消息的时候，定时器回收
        {
            _timer.Stop();
            _timer = null;
            m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
            return;
        }
        // Reached when the record is missing or belongs to another card and no timer has to be
        // stopped.
        m_view.m_endTime.SetVar("time", FGUIUtils.FormatStringByLangID(10047)).FlushVars();
    }

    private void _UpdateData(PrayerSelectData data)
    {
        // Index 2, 3 and 4 are the numbers the refresh methods pass as the second PrayerSelectData
        // argument for pages 1, 2 and 3.
        if (data.Index == 2)
        {
            _RefreshCom1();
        }
        else if (data.Index == 3)
        {
            _RefreshCom2();
        }
        else if (data.Index == 4)
        {
            _RefreshCom3();
        }
    }

    private void _UpdateNetData(AckPrayPage data)
    {
        // Replies for a page that is not shown are ignored.
        if (data.MonthCardId != _configMonthlyCardVO.id) return;

        // Converts server config ids into row keys: card 6 rows start at config 1, card 7 at 3,
        // card 8 at 6. For example, card 7 with ConfigId 4 goes to row 1, the same numbering
        // _ReqPrayerData uses when saving.
        int index = 1;
        if (data.MonthCardId == 7)
            index = 3;
        else if (data.MonthCardId == 8)
            index = 6;
        Dictionary<int, List<int>> dic = new Dictionary<int , List<int>>();
        for (int i = 0; i < data.PrayList.Count; i++)
        {
            List<int> chooseList = new List<int>();
            for (int x = 0; x < data.PrayList[i].PropId.Count; x++)
            {
                chooseList.Add(data.PrayList[i].PropId[x]);
            }

            dic[data.PrayList[i].ConfigId - index] = chooseList;
        }

        // An empty reply keeps the current rows, so the refresh methods still find keys 0 and up.
        if (data.MonthCardId == 6)
        {
            if (dic.Count != 0)
            {
                rewardDic1.Clear();
                rewardDic1 = dic;
            }

            _RefreshCom1();
        }
        else if (data.MonthCardId == 7)
        {
            if (dic.Count != 0)
            {
                rewardDic2.Clear();
                rewardDic2 = dic;
            }

            _RefreshCom2();
        }
        else
        {
            if (dic.Count != 0)
            {
                rewardDic3.Clear();
                rewardDic3 = dic;
            }

            _RefreshCom3();
        }
    }

    /// <summary>
    /// Redraws one row of three slots. All three are first reset to empty (select state 0, item id
    /// 0, placeholder title 10056), and then the slots with a non-zero id are filled in.
    /// </summary>
    private void _RefreshCom(UI_ComPrayerRewardChoose item, Dictionary<int, List<int>> rewardDic, int index, int comIndex)
    {
        UI_GiftRewardItem item1 = item.m_Item1;
        UI_GiftRewardItem item2 = item.m_Item2;
        UI_GiftRewardItem item3 = item.m_Item3;
        
        //显示逻辑 每次都显示0 选中的才单独显示
        PrayerSelectData data1 = new PrayerSelectData(index, comIndex, 1, rewardDic[index]);
        PrayerSelectData data2 = new PrayerSelectData(index, comIndex, 2, rewardDic[index]);
        PrayerSelectData data3 = new PrayerSelectData(index, comIndex, 3, rewardDic[index]);
        item1.data = data1;
        item2.data = data2;
        item3.data = data3;
        // Set replaces the click handler instead of adding one, so repeated refreshes do not stack
        // handlers.
        item1.onClick.Set(_OnClick);
        item2.onClick.Set(_OnClick);
        item3.onClick.Set(_OnClick);
        //显示重置item
        CommonConfigItemData itemConfig1 = new CommonConfigItemData().Creation(0, 0, 0, 0, 0, false, false);
        item1.m_select.selectedIndex = 0;
        item2.m_select.selectedIndex = 0;
        item3.m_select.selectedIndex = 0;
        m_mainWindow.setItemData(item1.m_item, itemConfig1, null);
        m_mainWindow.setItemData(item2.m_item, itemConfig1, null);
        m_mainWindow.setItemData(item3.m_item, itemConfig1, null);
        item.m_ItemTitle1.text = FGUIUtils.FormatStringByLangID(10056);
        item.m_ItemTitle2.text = FGUIUtils.FormatStringByLangID(10056);
        item.m_ItemTitle3.text = FGUIUtils.FormatStringByLangID(10056);

        // Each call also sets the save button's red dot, from the same view type.
        updateRedPoint(item1);
        updateRedPoint(item2);
        updateRedPoint(item3);
        
        // Any entry at position 2 or later lands in slot 3. For example, the row [0, 57, 0] fills
        // only slot 2 and leaves slots 1 and 3 on the placeholder.
        for (int i = 0; i < rewardDic[index].Count; i++)
        {
            CommonConfigItemData item_temp = new CommonConfigItemData().Creation(rewardDic[index][i], 0, 0, 0, 0, false, false);
            if (rewardDic[index][i] != 0)
            {
                if (i == 0)
                {
                    item1.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item1.m_item, item_temp, null);
                    item.m_ItemTitle1.text = FGUIUtils.GetItemName(rewardDic[index][i]);
                }
                else if (i == 1)
                {
                    item2.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item2.m_item, item_temp, null);
                    item.m_ItemTitle2.text = FGUIUtils.GetItemName(rewardDic[index][i]);
                }
                else
                {
                    item3.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item3.m_item, item_temp, null);
                    item.m_ItemTitle3.text = FGUIUtils.GetItemName(rewardDic[index][i]); ;
                }
            }
        }
    }

    /// <summary>
    /// Same reset-then-fill drawing as _RefreshCom for the second widget type, with the tag fixed
    /// at 3. It always reads exactly three entries, so each row list needs at least three.
    /// </summary>
    private void _RefreshCom2(UI_ComPrayerRewardChoose2 item, Dictionary<int, List<int>> rewardDic, int index)
    {
        UI_GiftRewardItem item1 = item.m_Item1;
        UI_GiftRewardItem item2 = item.m_Item2;
        UI_GiftRewardItem item3 = item.m_Item3;
        PrayerSelectData data1 = new PrayerSelectData(index, 3, 1, rewardDic[index]);
        PrayerSelectData data2 = new PrayerSelectData(index, 3, 2, rewardDic[index]);
        PrayerSelectData data3 = new PrayerSelectData(index, 3, 3, rewardDic[index]);
        item1.data = data1;
        item2.data = data2;
        item3.data = data3;
        item1.onClick.Set(_OnClick);
        item2.onClick.Set(_OnClick);
        item3.onClick.Set(_OnClick);
        
        updateRedPoint(item1);
        updateRedPoint(item2);
        updateRedPoint(item3);


        CommonConfigItemData itemConfig1 = new CommonConfigItemData().Creation(0, 0, 0, 0, 0, false, false);
        item1.m_select.selectedIndex = 0;
        item2.m_select.selectedIndex = 0;
        item3.m_select.selectedIndex = 0;
        m_mainWindow.setItemData(item1.m_item, itemConfig1, null);
        m_mainWindow.setItemData(item2.m_item, itemConfig1, null);
        m_mainWindow.setItemData(item3.m_item, itemConfig1, null);
        item.m_ItemTitle1.text = FGUIUtils.FormatStringByLangID(10056);
        item.m_ItemTitle2.text = FGUIUtils.FormatStringByLangID(10056);
        item.m_ItemTitle3.text = FGUIUtils.FormatStringByLangID(10056);
        for (int i = 0; i < 3; i++)
        {
            CommonConfigItemData item_temp = new CommonConfigItemData().Creation(rewardDic[index][i], 0, 0, 0, 0, false, false);
            if (rewardDic[index][i] != 0)
            {
                if (i == 0)
                {
                    item1.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item1.m_item, item_temp, null);
                    item.m_ItemTitle1.text = FGUIUtils.GetItemName(rewardDic[index][i]);
                }
                else if (i == 1)
                {
                    item2.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item2.m_item, item_temp, null);
                    item.m_ItemTitle2.text = FGUIUtils.GetItemName(rewardDic[index][i]);
                }
                else
                {
                    item3.m_select.selectedIndex = 1;
                    m_mainWindow.setItemData(item3.m_item, item_temp, null);
                    item.m_ItemTitle3.text = FGUIUtils.GetItemName(rewardDic[index][i]);
                }
            }
        }
    }

    private void _RefreshCom1()
    {
        UI_ComPrayerRewardChoose com1 = m_view.m_comindex1_1;
        UI_ComPrayerRewardChoose com2 = m_view.m_comindex1_2;
        
        // Both page-1 rows use tag 2, which _UpdateData maps back to this method.
        _RefreshCom(com1, rewardDic1,0, 2);
        _RefreshCom(com2, rewardDic1,1, 2);
    }

    private void _RefreshCom2()
    {
        UI_ComPrayerRewardChoose2 com1 = m_view.m_comindex2_1;
        UI_ComPrayerRewardChoose2 com2 = m_view.m_comindex2_2;
        UI_ComPrayerRewardChoose2 com3 = m_view.m_comindex2_3;
        // The second widget shows row 2 and the third shows row 1.
        _RefreshCom2(com1, rewardDic2,0);
        _RefreshCom2(com2, rewardDic2,2);
        _RefreshCom2(com3, rewardDic2,1);
    }

    private void _RefreshCom3()
    {
        UI_ComPrayerRewardChoose com1 = m_view.m_comindex3_1;
        // Page 3 has only row 0 and uses tag 4.
        _RefreshCom(com1, rewardDic3,0, 4);
    }

    private void _OnClick(EventContext context)
    {
        // While the card's privilege is locked, slots cannot be edited.
        if (showTips())
        {
            return;
        }
        // The data is the PrayerSelectData assigned to this slot during the last refresh.
        PrayerSelectData data = (PrayerSelectData)((GObject)context.sender).data;
        Singleton<WindowManager>.Instance.Open<PrayerSelectWindow>(data);
    }

    private void _BuyPrayOnClick()
    {
        // Starts payment for the card on the current page, using its buy id.
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(_configMonthlyCardVO.buy);
    }

    private void _ReqPrayerData()
    {
        if (showTips())
        {
            return;
        }
        Dictionary<int, List<int>> rewardDic = new Dictionary<int, List<int>>();
        // index is the card config id sent to the server, and configId is the first row's server
        // config id, the reverse of the offset in _UpdateNetData.
        int index = 6;
        int configId = 1;
        if (m_view.m_treasure.selectedIndex == 0)
        {
            rewardDic = rewardDic1;
        }
        else if (m_view.m_treasure.selectedIndex == 1)
        {
            rewardDic = rewardDic2;
            index = 7;
            configId = 3;
        }
        else
        {
            rewardDic = rewardDic3;
            index = 8;
            configId = 6;
        }

        List<PBPrayInfo> prayInfos = new List<PBPrayInfo>();
        // Row i is sent as configId + i, so page 2 rows 0 to 2 become configs 3, 4 and 5. The keys
        // must run from 0 to Count - 1 without gaps.
        for (int i = 0; i < rewardDic.Count; i++)
        {
            PBPrayInfo pBPrayInfo = new PBPrayInfo();
            pBPrayInfo.ConfigId = configId + i;
            pBPrayInfo.PropId.AddRange(rewardDic[i]);
            prayInfos.Add(pBPrayInfo);
        }

        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPray(index, prayInfos);
    }

    
    /// <summary>
    /// Maps view types 1 to 4 to red-dot ids 422, 423, 425 and 424; any other value gives no red
    /// dot.
    /// </summary>
    public bool getRedPoint(int viewType)
    {
        switch (viewType)
        {
            case 1:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById(422);
            case 2:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById(423);
            case 3:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById(425);
            case 4:
                return HotSingleton<RedDotManager>.Ins.GetRedDotValueById(424);
            default:
                return false;
        }
    }
    private void updateRedPoint(UI_GiftRewardItem item)
    {
        // Uses the main window's current view type, not the slot, so every slot in a refresh gets
        // the same value.
        bool red = getRedPoint(m_mainWindow.window.m_viewType.selectedIndex);
        item.m_ctrl_red.selectedIndex = red? 1 : 0;
        m_view.m_save.GetChild("redPoint").visible = red;
    }
    
    void refreshRedPoint(string redDotType, bool state)
    {
        // Only these three red-dot paths trigger a full page reload, which also sends a new
        // ReqPrayerPage.
        if(redDotType == "activity/activity05/page03" || redDotType == "activity/activity05/page04" || redDotType == "activity/activity05/page05")
        {
            _SwitchPages();
        }
       
    }

    private bool showTips()
    {
        // Checks the first privilege of the current card. If it is locked, tip 10046 is shown and
        // true is returned so the caller stops.
        if (!HotSingleton<ActivityModel>.Ins.IsMonthlyCardInfoUnLock(_configMonthlyCardVO.privilege[0]))
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(10046);
            return true;
        }

        return false;
    }
}
