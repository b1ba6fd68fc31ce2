/*
 * Popup for the first monthly card in the config list. Init sets the price title and button
 * handlers. Show writes the expiry date: if the card is unlocked and has time left, its remaining
 * time plus one more term is added to server time; otherwise one term is added to server time.
 * Buying sends a recharge for that card and closes the popup.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class MonthPopWindow : UIBaseViewMode
{
    private UI_MonthPopWindow window;
    private List<ConfigMonthlyCardVO> configMonthlyCardList;
    //UIWindow name
    public override string name => "MonthPopWindow";

    //包名
    public override string Package => "UI_Privilege";

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override EUILayer UILayer => EUILayer.Middle;


    /// <summary>
    /// 界面初始化
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_MonthPopWindow>();
        //月卡配置
        configMonthlyCardList = HotSingleton<ConfigMonthlyCardMgr>.Ins.getMonthlyCardVoList();
        //购买后面的数量
        var buyModeItem = HotSingleton<ConfigPayMgr>.Ins.getVO(configMonthlyCardList[0].buy);
        // The price comes from getPayPrice, and ConvertPayCoin's result, given the dollar price,
        // becomes the final title.
        window.m_buy.title = "¥ "+ HotSingleton<ConfigPayMgr>.Ins.getPayPrice(configMonthlyCardList[0].buy);
        window.m_buy.title = FGUIUtils.ConvertPayCoin(window.m_buy.title, buyModeItem.dollar); 
        
        window.m_closeButton.onClick.Add(_CloseButtonClick);
        window.m_buy.onClick.Add(_BuyButtonClick);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        MonthlyCardInfo cardInfo = HotSingleton<ActivityModel>.Ins.getMonthlyCardInfoData(configMonthlyCardList[0].id);
        // Thanks to the && short-circuit, cardInfo.LastTime is read only when the privilege is
        // unlocked.
        if (HotSingleton<ActivityModel>.Ins.IsMonthlyCardInfoUnLock(configMonthlyCardList[0].privilege[0]) &&
            cardInfo.LastTime > 0)
        {
            //期限到期时间
            System.DateTime time = Utils.ConvertIntToDateTime(
                HotSingleton<ZeroTimerManager>.Ins.ServerTime + cardInfo.LastTime +
                configMonthlyCardList[0].day * 86400);
            string str = time.ToString("yyyy/MM/dd");
            window.m_effective_time.SetVar("time", str).FlushVars();
        } //如果期限为0 或者未激活，那么就临时显示取可以购买时间
        else
        {
            //期限到期时间
            System.DateTime time = Utils.ConvertIntToDateTime(
                HotSingleton<ZeroTimerManager>.Ins.ServerTime + configMonthlyCardList[0].day * 86400);
            string str = time.ToString("yyyy/MM/dd");
            window.m_effective_time.SetVar("time", str).FlushVars();
        }

    }

    private void _CloseButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<MonthPopWindow>();
    }

    private void _BuyButtonClick()
    {
        // Builds the recharge request from the card's buy id, then closes the popup right away.
        var wareInfo = new RechargeInfo();
        wareInfo.Init(configMonthlyCardList[0].buy);
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(wareInfo);
        _CloseButtonClick();
    }
}
