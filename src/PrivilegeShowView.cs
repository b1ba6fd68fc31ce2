/*
 * Lists the monthly-card configs marked for display, sorted by id, showing each card's name, icon,
 * price, description and purchase or time-left state. Init builds the list once and starts a
 * repeating 0.1-second timer. On each tick the timer rewrites every text in textDic with the time
 * left until that card's EndTime, measured against server time. The renderer decides for each row
 * whether its time text is fixed or goes into textDic. The month-card update event and touches on
 * the list both re-render, and the buy button starts a recharge for the row's buy id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class PrivilegeShowView:UIViewBase
{
    private UI_Privilege.UI_PrivilegeShowView window;
    /// <summary>
    /// Filled once in Init. Rows index straight into it, so its order is the list's order.
    /// </summary>
    private List<ConfigMonthlyCardVO> configmonthList = new List<ConfigMonthlyCardVO>();
    /// <summary>
    /// Rows whose time text the timer rewrites, each pairing a text field with its card info.
    /// </summary>
    private List<PrivilegeShowViewTimer.fixedTimerData> textDic = new List<PrivilegeShowViewTimer.fixedTimerData>();
    //相关变量
    private Zero.FixedTimer _timer;
    private GTextField renderText;
    private MonthlyCardInfo renderData;
    public override void Init(GComponent gComponent)
    {
        base.Init(gComponent);
        window = getUiWindow<UI_Privilege.UI_PrivilegeShowView>();
        //相关变量初始化
        #region 相关变量初始化

        foreach (var monthCard in HotSingleton<ConfigMonthlyCardMgr>.Ins.getMonthlyCardVoList())
        {
            // Only configs with isShow equal to 1 are listed.
            if (monthCard.isShow == 1)
            {
                configmonthList.Add(monthCard);
            }
        }

        // Sorting by id makes the row order independent of the order the manager returns.
        configmonthList.Sort((a, b) => { return a.id.CompareTo(b.id); });

        window.m_list.itemRenderer = _ItemRenderer;
        #endregion

        // The callback walks textDic on every tick. Entries exist only for owned cards with more
        // than 86400 seconds left, as added by the renderer.
        _timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0,0.1f, delegate(Zero.FixedTimer timer)
        {
            foreach (var value in textDic)
            {
                value.title.text = Utils.TimeFormatLeft(
                    value.data.EndTime - ZeroTimerManager.Ins.ServerTime ,Utils.TimeFormatFlags.All);
            }
        });

        window.m_list.onTouchBegin.Add(delegate
        {
           // Touching the list clears all timer entries, since scrolling can reuse the cell
           // objects those entries point to, and re-renders the rows so they are added back.
           textDic.Clear();
           RefreshMainView();
        });
        RefreshMainView();
    }
    
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,RefreshMainView);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,RefreshMainView);
    }

    private void RefreshMainView()
    {
        window.m_list.numItems = configmonthList.Count;
    }
    
    private void _ItemRenderer(int index,GObject obj)
    {
        UI_ComPrivilegeItem item = obj as UI_ComPrivilegeItem;
        // A reused cell may still be in textDic from its previous row. Removing it first keeps the
        // timer from writing the old card's time into this row, and also keeps a field from being
        // listed twice.
        textDic.RemoveAll(t => t.title == item.m_time);
        item.m_title.text = configmonthList[index].privilegename.FormatStringByLangID();
        item.m_IconLoader.url = FGUIUtils.GetLoaderUrl("UI_Privilege",configmonthList[index].icon);
        item.m_isDiscount.selectedIndex = HotSingleton<ConfigPayMgr>.Ins.getPayPrice(configmonthList[index].buy) < configmonthList[index].originalprice ? 1 : 0;
        item.m_isDiscount.selectedIndex = 0;

        var payVo = HotSingleton<ConfigPayMgr>.Ins.getVO(configmonthList[index].buy);
        // The title starts as the rmb price with the ¥ sign and is then passed, with the dollar
        // price, to ConvertPayCoin.
        item.m_btn_buy.title = "¥ " + payVo.rmb.ToString();
        item.m_btn_buy.title = FGUIUtils.ConvertPayCoin(item.m_btn_buy.title, payVo.dollar);
        // When this service check is true, the button switches to price page 1 and shows rmb times
        // ten in its second price text, so 30 shows as 300.
        if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
        {
            item.m_btn_buy.GetController("ctrl_price_type").selectedIndex = 1;
            item.m_btn_buy.GetChild("txt_price_tk").text = (payVo.rmb * 10) + "";
        }
        else
        {
            item.m_btn_buy.GetController("ctrl_price_type").selectedIndex = 0;
        }

        item.m_pricenumtitle.text = configmonthList[index].originalprice.ToString();
        item.m_des.text = configmonthList[index].prerogative.FormatStringByLangID();

        renderText = item.m_time;
        var monthCardInfo = HotSingleton<ActivityModel>.Ins.getMonthlyCardInfoData(configmonthList[index].id);
        renderData = monthCardInfo;
        // With no card info the row gets fixed text 10047. Otherwise, day equal to -1 gets text
        // 10051 and a disabled, grayed buy button. A card with at most 86400 seconds left gets
        // text 10049, and any other card is handed to the timer.
        if (monthCardInfo !=null )
        {
            if (configmonthList[index].day == -1)
            {
                item.m_time.text = FGUIUtils.FormatStringByLangID(10051);
                item.m_btn_buy.grayed = true;
                item.m_btn_buy.touchable = false;
            }
            else if (monthCardInfo.LastTime <= 86400)
            {
                item.m_time.text = FGUIUtils.FormatStringByLangID(10049);
            }
            else
            {
                var data = new PrivilegeShowViewTimer.fixedTimerData();
                data.data = monthCardInfo;
                data.title = item.m_time;
                textDic.Add(data);
            }
        }
        else
        {
            item.m_time.text = FGUIUtils.FormatStringByLangID(10047);
        }
        
        // The button stores the config's buy id, which _BuyPrivilege casts back to int.
        item.m_btn_buy.data = configmonthList[index].buy;
        item.m_btn_buy.onClick.Add(_BuyPrivilege);
    }
    
    private void _BuyPrivilege(EventContext context){
        
        int recordId = (int)context.sender.data;
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(recordId);
    }
}
