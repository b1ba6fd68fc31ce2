/*
 * Shows two card rows with their rewards and buy or claim state, plus a countdown from activity
 * 46. Each row is tied to the monthly-card config at list position row index plus 15. Show
 * computes timeNum as the activity's Ext1 value minus server time, sets the over controller,
 * starts or restarts a one-second timer, then renders. The renderer reads timeNum to decide
 * whether buying is open, and TimeDownCallBack counts it down and flips the controller at zero.
 * Ext2 equal to "1" forces page 2, Close stops the timer, and the month-card update event
 * re-renders both rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class WeeklyCardWindow : UIBaseViewMode 
{
    public override string name =>  "WeeklyCardWindow";

    public override string Package => "UI_Privilege";

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    private UI_Privilege.UI_WeeklyCardWindow window;

    /// <summary>
    /// Full config list from the manager, loaded once in Init. Rows read it at an offset.
    /// </summary>
    private List<ConfigMonthlyCardVO> monthlyCardVOList;

    private ActivityInfo activityInfo;

    private Zero.FixedTimer timer;

    /// <summary>
    /// Seconds until the activity ends. Zero or less closes purchasing in the renderer.
    /// </summary>
    private int timeNum = 0;

    private int buyNum = 0;
    
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_WeeklyCardWindow>();
        window.m_monthlyCardList.itemRenderer = monthlyCardListRenderer;
       

        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_tipsButton.onClick.Add(tipsButtonClick);

        monthlyCardVOList = ConfigMonthlyCardMgr.Ins.getMonthlyCardVoList();    
    }

    private void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(83, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void initRedDots()
    {
    }

    private void monthlyCardListRenderer(int index, GObject obj)
    {
       
        var cardItem = obj as UI_CardTypeItem1;
        var awardItme = cardItem.m_CardAwardItem;
        var item = cardItem.m_MonthlyCardItem;
        // The row index also picks the isVip page, so row 0 uses page 0 and row 1 uses page 1.
        awardItme.m_isVip.selectedIndex = index;
        item.m_isVip.selectedIndex = index;
        item.m_tipsTextCon.selectedIndex = 1;

        // A row with no config at that offset keeps its template content.
        if(index+15 < monthlyCardVOList.Count)
        {
            var data = monthlyCardVOList[index+15];
            MonthlyCardInfo monthlyCardInfo = HotSingleton<ActivityModel>.Ins.getMonthlyCardInfoData(data.id);
            // directReward column 0 is passed as the coin id for the icon, and column 1 is the
            // amount shown.
            item.m_diamodNum.text = data.directReward[1].ToString();
            item.m_diamodNum1.text = data.directReward[1].ToString();
            item.m_awardIcon.icon = FGUIUtils.GetCoinUrl(data.directReward[0]);
            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
            {
                item.m_privilegeDec.text = data.prerogativeTikApple.FormatStringByLangID();
            }else
            {
                item.m_privilegeDec.text = data.prerogative.FormatStringByLangID();
            }
            item.m_addLevelUp.text = data.ShowNum.ToString() + "%";
            item.m_addLevelUp1.text = data.ShowNum.ToString() + "%";

            // The award list renderer captures this row's config. Indexes past dailyReward are
            // skipped.
            awardItme.m_awardList.itemRenderer = (awardIndex, awardObj) =>
            {
                if (awardIndex < data.dailyReward.Count)
                {
                    var cellsData = new CommonConfigItemData().Creation(data.dailyReward[awardIndex][0], 0,
                        data.dailyReward[awardIndex][1], 0, data.dailyReward[awardIndex][2]);
                    setItemData(awardObj, cellsData);
                }
            };

            awardItme.m_awardList.numItems = data.dailyReward.Count;

            if(monthlyCardInfo!=null)
            {
                // An owned card, either bought or with time left, disables the buy button and
                // shows whole days left, so 259200 seconds shows 3. The claim page is 1 when
                // DayReward is true, otherwise 0.
                if(monthlyCardInfo.IsBuy || monthlyCardInfo.LastTime > 0)
                {
                    awardItme.m_isDraw.selectedIndex = monthlyCardInfo.DayReward ? 1 : 0;
                    item.m_priceButton.enabled = false;
                    awardItme.m_dayText.SetVar("day", (monthlyCardInfo.LastTime/86400).ToString()).FlushVars(); 
                    item.m_priceButton.title = 520095.FormatStringByLangID();
                }
                else
                {
                    // Not owned: claim page 2 and zero days, with the buy button depending on the
                    // countdown.
                    awardItme.m_isDraw.selectedIndex = 2;
                    awardItme.m_dayText.SetVar("day", "0").FlushVars();
                    
                    if (timeNum <= 0)
                    {
                        item.m_priceButton.enabled = false;
                        item.m_priceButton.title = 747116.FormatStringByLangID();
                    }
                    else
                    {
                        item.m_priceButton.enabled = true;
                        // The title is the pay price followed by text 520490, then passed with the
                        // buy id to ConvertPayCoin.
                        item.m_priceButton.title = HotSingleton<ConfigPayMgr>.Ins.getPayPrice(data.buy)+ 520490.FormatStringByLangID();
                        item.m_priceButton.title = FGUIUtils.ConvertPayCoin(item.m_priceButton.title,data.buy,"");
                        if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                        {
                            item.m_priceButton.GetController("ctrl_price_type").selectedIndex = 1;
                            
                            // When this service check is true, the button switches to price page 1
                            // and shows getTiktopPrice for the buy id.
                            item.m_priceButton.GetChild("txt_price_tk").text = HotSingleton<ConfigPayMgr>.Ins.getTiktopPrice(data.buy) + "";
                        }else
                        {
                            item.m_priceButton.GetController("ctrl_price_type").selectedIndex = 0;
                        }
                    }
                }
            }
            else
            {
                // No card info is handled the same way as a card that is not owned.
                awardItme.m_isDraw.selectedIndex = 2;
                awardItme.m_dayText.SetVar("day", "0").FlushVars();
                if (timeNum <= 0)
                {
                    item.m_priceButton.enabled = false;
                    item.m_priceButton.title = 747116.FormatStringByLangID();
                }
                else
                {
                    item.m_priceButton.enabled = true;
                    item.m_priceButton.title = HotSingleton<ConfigPayMgr>.Ins.getPayPrice(data.buy)+ 520490.FormatStringByLangID();
                    item.m_priceButton.title = FGUIUtils.ConvertPayCoin(item.m_priceButton.title,data.buy,"");
                    if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                    {
                        item.m_priceButton.GetController("ctrl_price_type").selectedIndex = 1;
                            
                        item.m_priceButton.GetChild("txt_price_tk").text = HotSingleton<ConfigPayMgr>.Ins.getTiktopPrice(data.buy) + "";
                    }else
                    {
                        item.m_priceButton.GetController("ctrl_price_type").selectedIndex = 0;
                    }
                }
            }
            
            // The claim button carries the card info, which may be null; drawButtonClick then
            // sends nothing.
            awardItme.m_drawButton.data = monthlyCardInfo;
            awardItme.m_drawButton.onClick.Add(drawButtonClick);
            item.m_priceButton.data = data.buy;
            item.m_priceButton.onClick.Add(priceButtonClick);
        }
    }

    private void drawButtonClick(EventContext obj)
    {
        var  data = obj.sender.data as MonthlyCardInfo;
        if (data!=null)
        {
            ProxyMgr.Ins.activityProxy.ReqDayReward(data.ConfigId);
        }
    }

    private void priceButtonClick(EventContext obj)
    {
        // The button's data is the config buy id. Both a recharge and a buy-card request are sent
        // with it.
        int id  = (int)obj.sender.data;
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(id);
        ProxyMgr.Ins.activityProxy.ReqBuyMonthCard(id);
     
    }

    public void UpdateView()
    {
        // Always two rows, whatever the config count.
        window.m_monthlyCardList.numItems = 2;
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,UpdateView);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,UpdateView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        activityInfo = ActivityModel.Ins.GetActivityById(46);
        timeNum = 0;
        if (activityInfo!=null)
        {
            // An empty Ext1 leaves timeNum at 0, so the activity shows as over.
            if(activityInfo.Ext1 != "")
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
                window.m_curOffTime.SetVar("time",Utils.TimeFormat(timeNum,Utils.TimeFormatFlags.All)).FlushVars();
            }
            
            // Ext2 equal to "1" overrides either countdown page with page 2.
            if (activityInfo.Ext2 == "1")
            {
                window.m_isOver.selectedIndex = 2;
            }

            // The timer is created once and restarted with the new count on later shows.
            if (timer==null)
            {
                timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeNum, 1f, TimeDownCallBack);
            }
            else
            {
                timer.Start(timeNum);
            }
        }
        UpdateView();
    }

    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        // Each one-second tick removes one second, so 3600 becomes 3599 and the text is
        // reformatted.
        timeNum--;
        if (timeNum > 0)
        {
            window.m_isOver.selectedIndex = 0;
            window.m_curOffTime.SetVar("time",Utils.TimeFormat(timeNum,Utils.TimeFormatFlags.All)).FlushVars();
        }
        else
        {
            // Once time runs out, the timer passed to the callback is stopped and the page set to
            // 1.
            if (timer!=null)
            {
                timer.Stop();
                timer = null;
            }
            window.m_isOver.selectedIndex = 1;
        }

        // Checked after the countdown step so that Ext2 equal to "1" keeps page 2 on every tick.
        if (activityInfo.Ext2 == "1")
        {
            window.m_isOver.selectedIndex = 2;
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<WeeklyCardWindow>();
    }

    public override void Close()
    {
        base.Close();
        // Stops the countdown so it does not keep ticking while the window is closed.
        if (timer!=null)
        {
            timer.Stop();
            timer = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    
}
