/*
 * Renders the monthly card tab of the privilege window as a list of card rows, each showing its
 * rewards, its claim state and a purchase button. Init binds the row renderer and loads the card
 * configs once. Show and the common activity event first check whether the month card activity
 * exists, which sets the view's activity controller and the pay id used. UpdateView then rebuilds
 * the rows. Row buttons carry their payload in their data field: the claim button holds the
 * player's card info and the price button holds the pay id, and the click handlers read these back
 * to send requests.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using LitJson;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class MonthlyCardView : UIViewBase
{
    private PrivilegeActivityWindow m_mainWindow;
    private UI_MonthlyCardView cardView;

    /// <summary>
    /// Card configs in row order; row i of the list uses entry i.
    /// </summary>
    private List<ConfigMonthlyCardVO> monthlyCardVOList;
    
    private ActivityInfo activityInfo;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PrivilegeActivityWindow>();
        cardView = getUiWindow<UI_MonthlyCardView>();

        cardView.m_monthlyCardList.itemRenderer = monthlyCardListRenderer;
        
        monthlyCardVOList = ConfigMonthlyCardMgr.Ins.getMonthlyCardVoList();
    }

    private void initRedDots()
    {
    }

    private void monthlyCardListRenderer(int index, GObject obj)
    {
        UI_CardTypeItem item = obj as UI_CardTypeItem;
        UI_CardAwardItem cardAward = item.m_CardAwardItem;
        UI_MonthlyCardItem typeItem = item.m_MonthlyCardItem;

        // The row index is also the controller page for both halves of the row, so row 0 and row 1
        // pick different layouts.
        typeItem.m_isVip.selectedIndex = index;
        cardAward.m_isVip.selectedIndex = index;

        // UpdateView always asks for two rows; a row with no matching config only gets its
        // controller pages set.
        if (index < monthlyCardVOList.Count)
        {
            //设置数据
            ConfigMonthlyCardVO data = monthlyCardVOList[index];
            MonthlyCardInfo monthlyCardInfo = ActivityModel.Ins.getMonthlyCardInfoData(data.id);
            
            // directReward holds the coin type at [0] and the amount at [1]; the amount is copied
            // into three labels.
            typeItem.m_diamodNum.text = data.directReward[1].ToString();
            typeItem.m_diamodNum1.text = data.directReward[1].ToString();
            typeItem.m_diamodNum2.text = data.directReward[1].ToString();
            // Page 1 is chosen only when the level is at least 140 and Transmigration is at least
            // 5; failing either check gives page 0.
            typeItem.m_isMaxLevel.selectedIndex = (PlayerModel.Ins.PlayerData.Level < 140 || PlayerModel.Ins.PlayerData.Transmigration < 5) ? 0 : 1;
            typeItem.m_awardIcon.icon = FGUIUtils.GetCoinUrl(data.directReward[0]);
            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
            {
                typeItem.m_privilegeDec.text = FGUIUtils.FormatStringByLangID(data.prerogativeTikApple);
            }
            else
            {
                typeItem.m_privilegeDec.text = FGUIUtils.FormatStringByLangID(data.prerogative);
            }

            typeItem.m_addLevelUp.text = data.ShowNum.ToString() + '%';
            typeItem.m_addLevelUp1.text = data.ShowNum.ToString() + '%';
            

            // The closure captures this row's data, so each award list renders the daily rewards
            // of its own card; each entry passes its [0], [1] and [2] values to Creation.
            cardAward.m_awardList.itemRenderer = (int awardIndex, GObject awardObj ) =>
            {
                if (awardIndex < data.dailyReward.Count)
                {
                    CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(data.dailyReward[awardIndex][0], 0, data.dailyReward[awardIndex][1], 0, data.dailyReward[awardIndex][2], true, false);
                    m_mainWindow.setItemData(awardObj, commonConfigItemData, null);
                }
            };
            cardAward.m_awardList.numItems = data.dailyReward.Count;
            
            
            
            //设置领取和购买按钮
            if (monthlyCardInfo != null && monthlyCardInfo.LastTime > 0)
            {
                // With an active card (LastTime above zero), the claim page is 1 when DayReward is
                // true and 0 otherwise. The day count uses integer division, so LastTime 200000
                // gives 2.
                cardAward.m_isDraw.selectedIndex = monthlyCardInfo.DayReward ? 1 : 0;
                cardAward.m_dayText.SetVar("day",(monthlyCardInfo.LastTime/86400).ToString()).FlushVars();
            }
            else
            {
                // With no card info or no time left, page 2 is chosen and the price button is
                // enabled so the card can be bought.
                cardAward.m_isDraw.selectedIndex = 2;
                typeItem.m_priceButton.enabled = true;
                cardAward.m_dayText.SetVar("day","0").FlushVars();
            }

            // The pay id defaults to buy and switches to halfBuy while the activity page is
            // selected; it feeds the alternate price label and the purchase click.
            int payId = data.buy;
            if (cardView.m_isActivityCard.selectedIndex == 1)
            {
                payId = data.halfBuy;
            }
            
            typeItem.m_isActivityCardCon.selectedIndex = cardView.m_isActivityCard.selectedIndex;
            // 520000 + 490 is the same lang id 520490 used below. The base title always prices
            // data.buy; in activity mode the halfBuy price is appended as smaller red rich text.
            typeItem.m_priceButton.title = ConfigPayMgr.Ins.getPayPrice(data.buy).ToString() + FGUIUtils.FormatStringByLangID(520000 + 490);
            if (cardView.m_isActivityCard.selectedIndex == 1)
            {
                typeItem.m_priceButton.title = FGUIUtils.ConvertPayCoin(typeItem.m_priceButton.title, data.buy) + $"   [size=20][color=#E83005]{ConfigPayMgr.Ins.getPayPrice(data.halfBuy)}{FGUIUtils.FormatStringByLangID(520490)}[/color][/size]";
            }
            else
            {
                typeItem.m_priceButton.title = FGUIUtils.ConvertPayCoin(typeItem.m_priceButton.title, data.buy);
            }

            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
            {
                
                // When the service config check is true, this selects page 1 of ctrl_price_type
                // and fills txt_price_tk from getTiktopPrice for the chosen pay id.
                typeItem.m_priceButton.GetController("ctrl_price_type").selectedIndex = 1;
                typeItem.m_priceButton.GetChild("txt_price_tk").text = ConfigPayMgr.Ins.getTiktopPrice(payId)+"";
            }
            else
            {
                typeItem.m_priceButton.GetController("ctrl_price_type").selectedIndex = 0;
            }
            
            // This may be null when the player has no card; drawButtonClick then sends nothing.
            cardAward.m_drawButton.data = monthlyCardInfo;
            cardAward.m_drawButton.onClick.Add(drawButtonClick);

            typeItem.m_priceButton.data = payId;
            typeItem.m_priceButton.onClick.Add(priceButtonClick);

        }
    }

    private void drawButtonClick(EventContext obj)
    {
        MonthlyCardInfo cardInfo = obj.sender.data as MonthlyCardInfo;
        if (cardInfo!= null)
        {
            ProxyMgr.Ins.activityProxy.ReqDayReward(cardInfo.ConfigId);
        }
    }

    private void priceButtonClick(EventContext obj)
    {
        // The data is the pay id boxed by the renderer, either halfBuy or buy; the same id goes to
        // both the HTTP recharge call and the buy request.
        int buy = (int)obj.sender.data;
        HttpNetworkMgr.Ins.httpRecharge(buy);
        ProxyMgr.Ins.activityProxy.ReqBuyMonthCard(buy);
    }
    
    public void UpdateView()
    {
        // Two rows are drawn whatever the config count, and each assignment re-runs
        // monthlyCardListRenderer for both rows.
        cardView.m_monthlyCardList.numItems = 2;
    }
    public override void AddListener()
    {
        // A month card update only redraws; a common activity update first re-checks the activity,
        // since that decides the pay id.
        EventDispatcher.AddEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,UpdateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE,UpdateActivityMonthlyCardView);
        base.AddListener();
    }
    
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_MONTHCARD_UPDATE,UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE,UpdateActivityMonthlyCardView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateActivityMonthlyCardView();
    }

    private void UpdateActivityMonthlyCardView()
    {
        activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.MonthCardActivity);
        if (activityInfo != null)
        {
            cardView.m_isActivityCard.selectedIndex = 1;
        }
        else
        {
            cardView.m_isActivityCard.selectedIndex = 0;
        }
        
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }
}
