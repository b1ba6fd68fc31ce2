/*
 * Shows a purchasable card panel inside the limited-activities window, listing two card offers
 * with their rewards, purchase button and remaining sale time. Show reads the end time of activity
 * 46, computes the seconds left into timeNum, starts a one-second countdown and then fills the
 * list. The list renderer reads timeNum to decide whether a purchase button is enabled, so Show
 * must set it before UpdateView runs. Button clicks carry their own data: the owned-card info for
 * daily claims and the pay id for purchases. Close stops the countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using BrinoVex;
using ILGame;


public class NewWeeklyCardWindow : UIViewBase
{
    /// <summary>
    /// Owning activities window; its setItemData fills each daily-reward cell.
    /// </summary>
    private LimitActivitiesWindow m_LimitActivityWindow;
    private UI_Activitys.UI_LimitActivitiesWindow m_window;
    
    /// <summary>
    /// Card sub-component taken from the owning window's UI in Init, not a separate window.
    /// </summary>
    UI_Activitys.UI_WeeklyCardWindow window;
    List<ConfigMonthlyCardVO> monthlyCardVOList;
    ActivityInfo activityInfo;
    /// <summary>
    /// Countdown created on the first Show that finds the activity and restarted on later Shows.
    /// </summary>
    Zero.FixedTimer timer;
    /// <summary>
    /// Seconds left in the sale; 0 or less disables purchase buttons in the list renderer.
    /// </summary>
    int timeNum;
    int buyNum;

    /// <summary>
    /// Wires the list renderer and tips button once and loads the card config list that every
    /// render indexes into.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window2)
    {
        base.Init(ui, window2);
        m_LimitActivityWindow = getWindow<LimitActivitiesWindow>();
        m_window = getUiWindow<UI_Activitys.UI_LimitActivitiesWindow>();
        window = m_window.m_WeeklyCardWindow;
        window.m_monthlyCardList.itemRenderer = monthlyCardListRenderer;
        window.m_tipsButton.onClick.Add(tipsButtonClick);
        monthlyCardVOList = ConfigMonthlyCardMgr.Ins.getMonthlyCardVoList();
    }

    void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(83);
    }

    void initRedDots()
    {
      
    }

    /// <summary>
    /// Fills list row index with config entry index + 15, so rows 0 and 1 show entries 15 and 16; a
    /// row whose entry is past the list end keeps its controllers set but gets no data or handlers.
    /// </summary>
    void monthlyCardListRenderer(int index, GObject obj)
    {
        UI_Activitys.UI_CardTypeItem1 item = obj as UI_Activitys.UI_CardTypeItem1;
        UI_Activitys.UI_CardAwardItem2 weekCardAward = item.m_CardAwardItem;
        UI_Activitys.UI_MonthlyCardItem1 weekCard = item.m_MonthlyCardItem;
        // Row index also picks the controller page, so each row's look follows its position.
        weekCard.m_isVip.selectedIndex = index;
        weekCardAward.m_isVip.selectedIndex = index;
        weekCard.m_tipsTextCon.selectedIndex = 1;
        if (index + 15 < monthlyCardVOList.Count) {
            ConfigMonthlyCardVO data = monthlyCardVOList[index + 15];
            MonthlyCardInfo info = ActivityModel.Ins.getMonthlyCardInfoData(data.id);
            // directReward holds the reward coin type at [0] and the amount at [1].
            weekCard.m_diamodNum.text = data.directReward[1].ToString();
            weekCard.m_diamodNum1.text = data.directReward[1].ToString();
            weekCard.m_awardIcon.icon = FGUIUtils.GetCoinUrl(data.directReward[0]);
            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
            {
                weekCard.m_privilegeDec.text = FGUIUtils.FormatStringByLangID(data.prerogativeTikApple);
            }
            else
            {
                weekCard.m_privilegeDec.text = FGUIUtils.FormatStringByLangID(data.prerogative);
            }
            weekCard.m_addLevelUp.text = data.ShowNum.ToString() + "%";
            weekCard.m_addLevelUp1.text = data.ShowNum.ToString() + "%";
            // The closure captures this row's data, so each row's inner award list renders its own
            // dailyReward triples of three values.
            weekCardAward.m_awardList.itemRenderer = (int awardIndex, GObject awardObj) => {
                if (awardIndex < data.dailyReward.Count) {
                    m_LimitActivityWindow.setItemData(awardObj, new CommonConfigItemData().Creation(data.dailyReward[awardIndex][0],0,data.dailyReward[awardIndex][1],0,data.dailyReward[awardIndex][2]));
                }
            };
            weekCardAward.m_awardList.numItems = data.dailyReward.Count;
            if (info != null) {
                // Counts as owned when bought or when time is left on it; the claim state is then
                // 1 if DayReward is set, else 0.
                if (info.IsBuy || info.LastTime > 0) {
                    weekCardAward.m_isDraw.selectedIndex = info.DayReward ? 1 : 0;
                    weekCard.m_priceButton.enabled = false;
                    // Integer division by 86400, the seconds in a day, so 172800 shows 2 and
                    // 100000 shows 1.
                    weekCardAward.m_dayText.SetVar("day", (info.LastTime / 86400).ToString()).FlushVars();
                    weekCard.m_priceButton.title = FGUIUtils.FormatStringByLangID(520095);
                } else {
                    // Not owned: claim page 2 and zero days, then the same timeNum check as the
                    // no-info branch below.
                    weekCardAward.m_isDraw.selectedIndex = 2;
                    weekCardAward.m_dayText.SetVar("day", "0").FlushVars();
                    if (timeNum <= 0)
                    {
                        weekCard.m_priceButton.enabled = false;
                        weekCard.m_priceButton.title = FGUIUtils.FormatStringByLangID(747116);
                    }
                    else
                    {
                        weekCard.m_priceButton.enabled = true;
                        // Title is the price plus a language string; ConvertPayCoin then rewrites
                        // it for the pay id data.buy.
                        weekCard.m_priceButton.title = ConfigPayMgr.Ins.getPayPrice(data.buy).ToString() + FGUIUtils.FormatStringByLangID(520490);
                        weekCard.m_priceButton.title = FGUIUtils.ConvertPayCoin(weekCard.m_priceButton.title, data.buy);
                        // When IsDouyinIOSOpen reports true, the button switches to its second
                        // price page and shows the separate price from getTiktopPrice.
                        if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                        {
                            weekCard.m_priceButton.GetController("ctrl_price_type").selectedIndex = 1;
                            weekCard.m_priceButton.GetChild("txt_price_tk").text = ConfigPayMgr.Ins.getTiktopPrice(data.buy) + "";
                        }
                        else
                        {
                            weekCard.m_priceButton.GetController("ctrl_price_type").selectedIndex = 0;
                        }
                    }
                    
                }
            } else {
                // No card info at all is handled exactly like a card that is neither bought nor
                // running.
                weekCardAward.m_isDraw.selectedIndex = 2;
                weekCardAward.m_dayText.SetVar("day", "0").FlushVars();
                if (timeNum <= 0)
                {
                    weekCard.m_priceButton.enabled = false;
                    weekCard.m_priceButton.title = FGUIUtils.FormatStringByLangID(747116);
                }
                else
                {
                    weekCard.m_priceButton.enabled = true;
                    weekCard.m_priceButton.title = ConfigPayMgr.Ins.getPayPrice(data.buy).ToString() + FGUIUtils.FormatStringByLangID(520490);
                    weekCard.m_priceButton.title = FGUIUtils.ConvertPayCoin(weekCard.m_priceButton.title, data.buy);
                    if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                    {
                        weekCard.m_priceButton.GetController("ctrl_price_type").selectedIndex = 1;
                        weekCard.m_priceButton.GetChild("txt_price_tk").text = ConfigPayMgr.Ins.getTiktopPrice(data.buy) + "";
                    }
                    else
                    {
                        weekCard.m_priceButton.GetController("ctrl_price_type").selectedIndex = 0;
                    }
                }
            }
            // info may be null here; drawButtonClick ignores a null sender data.
            weekCardAward.m_drawButton.data = info;
            weekCardAward.m_drawButton.onClick.Add(drawButtonClick);
            // The pay id goes on the button so priceButtonClick can read it back without the row
            // index.
            weekCard.m_priceButton.data = data.buy;
            weekCard.m_priceButton.onClick.Add(priceButtonClick);
        }
    }

    /// <summary>
    /// Requests the daily reward by the card's ConfigId; rows without card info send nothing.
    /// </summary>
    void drawButtonClick(EventContext obj)
    {
        MonthlyCardInfo info = obj.sender.data as MonthlyCardInfo;
        if (info != null) {
            ProxyMgr.Ins.activityProxy.ReqDayReward(info.ConfigId);
        }
    }

    void priceButtonClick(EventContext obj)
    {
        // Throws if the button's data is not a boxed int, so the renderer must have set it first.
        int id = (int)obj.sender.data;
        // Calls the recharge request first and then the card purchase request, both with the same
        // pay id.
        HttpNetworkMgr.Ins.httpRecharge(id);
        ProxyMgr.Ins.activityProxy.ReqBuyMonthCard(id);
    }

    /// <summary>
    /// Rebuilding the list with a fixed count of 2 re-runs the renderer for both rows; timeNum is
    /// not recomputed here.
    /// </summary>
    public void UpdateView()
    {
        window.m_monthlyCardList.numItems = 2;
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, UpdateView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE, UpdateView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // If activity 46 is missing, timeNum stays 0, no countdown runs and every purchase button
        // renders disabled.
        activityInfo = ActivityModel.Ins.GetActivityById(46);
        timeNum = 0;
        if (activityInfo != null) {
            // Ext1 holds the end time; an empty value keeps timeNum at 0. For example 1000500
            // against server time 1000000 leaves 500 seconds.
            if (activityInfo.Ext1 != "")
            {
                timeNum = int.Parse(activityInfo.Ext1) - ZeroTimerManager.Ins.ServerTime;
            }
            if (timeNum <= 0)
            {
                window.m_isOver.selectedIndex = 1;
            }
            else
            {
                window.m_isOver.selectedIndex = 0;
                window.m_curOffTime.SetVar("time", Utils.TimeFormat(timeNum)).FlushVars();
            }
            // Ext2 equal to "1" overrides the page chosen above with page 2, whatever time is
            // left.
            if (activityInfo.Ext2 == "1")
            {
                window.m_isOver.selectedIndex = 2;
            }
            if (timer == null)
            {
                timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeNum, 1, TimeDownCallBack);
            }
            else {
                timer.Start(timeNum);
            }

        }
        UpdateView();
    }

    /// <summary>
    /// Runs once per tick: counts timeNum down and refreshes the text, and at 0 stops the timer it
    /// was given and shows page 1.
    /// </summary>
    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        timeNum--;
        if (timeNum > 0)
        {
            window.m_isOver.selectedIndex = 0;
            window.m_curOffTime.SetVar("time", Utils.TimeFormat(timeNum)).FlushVars();
        }
        else
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
            window.m_isOver.selectedIndex = 1;
        }
        // Repeated each tick so the Ext2 override is not lost when the branch above resets the
        // page.
        if (activityInfo.Ext2 == "1")
        {
            window.m_isOver.selectedIndex = 2;
        }
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<WeeklyCardWindow>();
    }

    /// <summary>
    /// Stops the countdown so it does not keep ticking while the window is closed.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }

    public void OnDestroy()
    {
    }
}
