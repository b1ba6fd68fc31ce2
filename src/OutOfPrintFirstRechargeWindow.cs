using System;
using System.Collections.Generic;
using BrinoVex;
using FairyGUI;
using ILGame;
using UI_OutOfPrintFirstRecharge;

/// <summary>
/// Out-of-print first recharge offer. Opened from the main city button, or by TaskModel with an
/// OutOfPrintFirstRechargeData naming the page (0 equipment, 1 pet) and a call for when it closes.
/// A page is a ConfigExclusiveFirstCharge type (pageBtn1..5 its tabs), its rows the days of its offer:
/// pageList shows all the page's rewards, DayList its days, RewardList the chosen day's rewards. The
/// rows' state comes from 7808 (0 not bought, 1 to claim, 2 claimed): BuyButton pays the row's
/// payID, then claims it.
/// </summary>
public class OutOfPrintFirstRechargeWindow : UIBaseViewMode
{
    private UI_OutOfPrintFirstRechargeWindow window;
    private Action m_closeCall;
    private UI_pageBtn[] m_pageBtns;
    private List<ConfigExclusiveFirstChargeVO> m_rows = new List<ConfigExclusiveFirstChargeVO>();
    private List<List<int>> m_pageRewards = new List<List<int>>();
    private int m_day;

    public override string Package => "UI_OutOfPrintFirstRecharge";

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_OutOfPrintFirstRechargeWindow>();
        SetCloseBtn(window.m_closeBtn);
        m_pageBtns = new[] { window.m_pageBtn1, window.m_pageBtn2, window.m_pageBtn3, window.m_pageBtn4, window.m_pageBtn5 };
        for (int i = 0; i < m_pageBtns.Length; i++)
        {
            int page = i;
            m_pageBtns[i].onClick.Add(() => ShowPage(page));
        }
        window.m_pageList.itemRenderer = RenderPageReward;
        window.m_DayList.itemRenderer = RenderDay;
        window.m_DayList.onClickItem.Add(OnClickDay);
        window.m_RewardList.itemRenderer = RenderReward;
        window.m_BuyButton.onClick.Add(OnClickBuy);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.UpdateFirstChargeState, Refresh);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.UpdateFirstChargeState, Refresh);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        OutOfPrintFirstRechargeData openData = data != null && data.Length > 0 ? data[0] as OutOfPrintFirstRechargeData : null;
        m_closeCall = openData?.closeCall;
        // Opened from the button: the first page that the table offers.
        int page = openData != null ? openData.page : 0;
        while (openData == null && page < m_pageBtns.Length - 1 && ConfigExclusiveFirstChargeMgr.Ins.GetIdsByType(page).Count == 0)
            page++;
        ShowPage(page);
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqFirstChargePage();
    }

    void ShowPage(int page)
    {
        window.m_ctrl_page.selectedIndex = page;
        m_rows.Clear();
        foreach (int id in ConfigExclusiveFirstChargeMgr.Ins.GetIdsByType(page))
            m_rows.Add(ConfigExclusiveFirstChargeMgr.Ins.getVO(id));
        m_rows.Sort((a, b) => a.sort != b.sort ? a.sort - b.sort : a.day - b.day);
        m_pageRewards.Clear();
        foreach (var row in m_rows)
            m_pageRewards.AddRange(row.reward);
        m_day = 0;
        Refresh();
    }

    /// <summary>The row's state from 7808: 0 not bought, 1 to claim, 2 claimed.</summary>
    int State(ConfigExclusiveFirstChargeVO row)
    {
        return ActivityModel.Ins.Dic_FirstChargeInfo.TryGetValue(row.id, out var infos) && infos.Count > 0 ? infos[0].Status : 0;
    }

    void Refresh()
    {
        for (int i = 0; i < m_pageBtns.Length; i++)
        {
            m_pageBtns[i].visible = ConfigExclusiveFirstChargeMgr.Ins.GetIdsByType(i).Count > 0;
            m_pageBtns[i].m_redPoint.visible = ActivityModel.Ins.IsFirstChargeInfoByType(i) && !AllClaimed(i);
            m_pageBtns[i].m_timeText.text = "";
        }
        window.m_pageList.numItems = m_pageRewards.Count;
        window.m_DayList.numItems = m_rows.Count;
        if (m_rows.Count == 0)
        {
            window.m_RewardList.numItems = 0;
            window.m_BuyButton.visible = false;
            return;
        }
        window.m_DayList.selectedIndex = m_day;
        ConfigExclusiveFirstChargeVO row = m_rows[m_day];
        window.m_RewardList.numItems = row.reward.Count;
        ConfigPayVO pay = ConfigPayMgr.Ins.getVO(row.payID);
        window.m_NameText.text = FGUIUtils.ConvertPayCoin(pay.rmb.ToString(), pay.dollar);
        window.m_NameText2.text = FGUIUtils.FormatStringByLangID(520093, row.day);
        window.m_BuyButton.visible = true;
        int state = State(row);
        window.m_BuyButton.title = state == 0 ? window.m_NameText.text : FGUIUtils.GetStringByLangID(state == 1 ? 520097 : 520094);
        window.m_BuyButton.grayed = state == 2;
        window.m_BuyButton.m_redPoint.visible = state == 1;
    }

    bool AllClaimed(int type)
    {
        foreach (int id in ConfigExclusiveFirstChargeMgr.Ins.GetIdsByType(type))
            if (State(ConfigExclusiveFirstChargeMgr.Ins.getVO(id)) != 2) return false;
        return true;
    }

    void RenderPageReward(int index, GObject obj)
    {
        SetReward(obj as UI_FirstRechargeFrame, m_pageRewards[index], false);
    }

    void RenderDay(int index, GObject obj)
    {
        UI_DayBtn item = obj as UI_DayBtn;
        item.title = FGUIUtils.FormatStringByLangID(520093, m_rows[index].day);
    }

    void RenderReward(int index, GObject obj)
    {
        ConfigExclusiveFirstChargeVO row = m_rows[m_day];
        SetReward(obj as UI_FirstRechargeFrame, row.reward[index], State(row) == 2);
    }

    /// <summary>A reward (item id, count, bound) in its frame; a claimed one shows its stamp.</summary>
    void SetReward(UI_FirstRechargeFrame item, List<int> reward, bool claimed)
    {
        setItemData(item.m_PublicItem as UI_Public.UI_ItemPublicFrame, new CommonConfigItemData().Creation(reward[0], 0, reward[1], 0, reward.Count > 2 ? reward[2] : 0, true, false));
        item.m_Status.selectedIndex = claimed ? 1 : 0;
        item.m_commonGet.visible = claimed;
    }

    void OnClickDay(EventContext context)
    {
        m_day = window.m_DayList.GetChildIndex(context.data as GObject);
        Refresh();
    }

    /// <summary>Not bought: the row's payment goes the SDK type's way; bought: the row's reward is claimed.</summary>
    void OnClickBuy()
    {
        if (m_rows.Count == 0)
            return;
        ConfigExclusiveFirstChargeVO row = m_rows[m_day];
        switch (State(row))
        {
            case 0:
                HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(row.payID);
                break;
            case 1:
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqFirstCharge(row.id);
                break;
        }
    }

    public override void Close()
    {
        base.Close();
        // The call runs once, for the opening that gave it.
        Action call = m_closeCall;
        m_closeCall = null;
        call?.Invoke();
    }
}
